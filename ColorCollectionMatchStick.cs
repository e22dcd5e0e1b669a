/*
 * Compares two color collections: first their counts, then each color by index. A count difference
 * logs one failure entry, and the first color that differs logs one failure entry with both color
 * names.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class ColorCollectionMatchStick:MatchStick
  {
    protected override bool InternalMatches()
    {
      ColorCollection anColorCollection1 = ((IColorCollection)Object1).Colors;
      ColorCollection anColorCollection2 = ((IColorCollection)Object2).Colors;

      bool rMatches = anColorCollection1.Count == anColorCollection2.Count;
      if(rMatches)
      {
        // The loop stops at the first mismatch because rMatches is part of its condition, so at
        // most one color failure is logged and matching colors log nothing.
        for(int i = 0;rMatches && i < anColorCollection1.Count;i++)
        {
          System.Drawing.Color aColor1 = anColorCollection1[i];
          System.Drawing.Color aColor2 = anColorCollection2[i];

          rMatches = aColor1 == aColor2;
          if(aColor1 != aColor2)
          {
            MatchLog.Add(new ValueEntry(Object1,Object2,aColor1.Name,aColor2.Name,MatchEntryStatus.Failure,"Color",typeof(System.Drawing.Color)));
          }
        }
      }
      else
      {
        MatchLog.Add(new MatchEntry(Object1,GetName() + string.Format(": count {0} does not equal count {1}",anColorCollection1.Count,anColorCollection2.Count),MatchEntryStatus.Failure));
      }
      return rMatches;
    }
  }
}
