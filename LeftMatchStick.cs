/*
 * Compares the Left values of two ILeft objects and logs a match or mismatch, with ILeft as the
 * value type.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class LeftMatchStick:PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      int value1 = ((ILeft)Object1).Left;
      int value2 = ((ILeft)Object2).Left;

      // Returns false on any difference, for example 5 against 6.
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
        return typeof(ILeft);
      }
    }
  }
}
