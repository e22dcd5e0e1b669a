/*
 * Compares two lists of child states, first by count and then pair by pair by index, handing each
 * pair to MatchMaker.Match keyed by the first state's ControlType.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class LabelCaseStateCollectionMatchStick:MatchStick
  {
    protected override bool InternalMatches()
    {
      LabelCaseStateCollection anLabelCaseStateCollection1 = ((ILabelCaseStateCollection)Object1).States;
      LabelCaseStateCollection anLabelCaseStateCollection2 = ((ILabelCaseStateCollection)Object2).States;
      
      bool rMatches = anLabelCaseStateCollection1.Count == anLabelCaseStateCollection2.Count;

      if(rMatches)
      {
        // The loop stops at the first pair that fails, so later children are not compared; a count
        // mismatch instead logs one failure entry and skips the loop.
        for(int i = 0;rMatches && i < anLabelCaseStateCollection1.Count;i++)
        {
          LabelCaseState anLabelCaseState1 = anLabelCaseStateCollection1[i];
          LabelCaseState anLabelCaseState2 = anLabelCaseStateCollection2[i];

          rMatches = MatchMaker.Match(anLabelCaseState1.ControlType,anLabelCaseState1,anLabelCaseState2,MatchLog);
        }
      }
      else
      {
        MatchLog.Add(new MatchEntry(Object1,GetName() + string.Format(": count {0} does not equal count {1}",anLabelCaseStateCollection1.Count,anLabelCaseStateCollection2.Count),MatchEntryStatus.Failure));
      }
      return rMatches;
    }
  }
}
