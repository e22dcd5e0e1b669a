/*
 * Compares the ExceptionMessage strings of two IExceptionMessage objects, logs a value match or
 * mismatch, and returns whether they are equal.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class ExceptionMessageMatchStick :PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      string value1 = ((IExceptionMessage)Object1).ExceptionMessage;
      string value2 = ((IExceptionMessage)Object2).ExceptionMessage;

      // String == compares contents, so two null messages count as a match.
      bool rMatches = value1 == value2;
      if(rMatches)
      {
        MatchLog.ValueMatch(GetName(),Object1,Object2,value1,value2,PropertyValueType);
      }
      else
      {
        MatchLog.ValueMismatch(GetName(),Object1,Object2,value1,value2,PropertyValueType);
      }
      return rMatches;
    }
    public override System.Type PropertyValueType
    {
      get
      {
        return typeof(IExceptionMessage);
      }
    }
  }
}
