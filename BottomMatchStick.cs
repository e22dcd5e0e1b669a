/*
 * Compares the Bottom values of two objects through IBottom and records a value match or mismatch
 * in the match log.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class BottomMatchStick :PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      // Both objects must implement IBottom, or these casts throw an InvalidCastException.
      int value1 = ((IBottom)Object1).Bottom;
      int value2 = ((IBottom)Object2).Bottom;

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
        return typeof(IBottom);
      }
    }
  }
}
