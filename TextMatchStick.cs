using System;
using UITestingFramework;

namespace melriNo
{
  /// <summary>
  /// Compares captured text with ordinal string equality and logs the result either way.
  /// </summary>
  public class TextMatchStick :PropertyValueMatchStick
  {
    protected override bool InternalMatches()
    {
      string value1 = ((IText)Object1).Text;
      string value2 = ((IText)Object2).Text;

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
        return typeof(IText);
      }
    }
  }
}
