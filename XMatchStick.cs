using System;
using UITestingFramework;

namespace melriNo
{
  /// <summary>
  /// Compares the X values of two IX objects and logs a match or mismatch under this stick's name,
  /// with IX as the value type.
  /// </summary>
  public class XMatchStick :PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      int value1 = ((IX)Object1).X;
      int value2 = ((IX)Object2).X;

      // Any difference, such as 3 against 4, returns false.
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
        return typeof(IX);
      }
    }
  }
}
