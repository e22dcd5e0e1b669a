/*
 * Compares the Right values of two IRight objects and logs a match or mismatch under this stick's
 * name, with IRight as the value type.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class RightMatchStick :PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      int value1 = ((IRight)Object1).Right;
      int value2 = ((IRight)Object2).Right;

      // Any difference, such as 40 against 41, returns false.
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
        return typeof(IRight);
      }
    }
  }
}
