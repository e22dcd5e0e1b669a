/*
 * Compares two PaintState lists, first by count and then pair by pair in index order, passing each
 * pair to MatchMaker.Match with the first state's ControlType.
 */
using System;
using UITestingFramework;

namespace melriNo
{
  public class PaintStateCollectionMatchStick:MatchStick
  {
    protected override bool InternalMatches()
    {
      PaintStateCollection aPaintStateCollection1 = ((IPaintStateCollection)Object1).States;
      PaintStateCollection aPaintStateCollection2 = ((IPaintStateCollection)Object2).States;
      
      bool rMatches = aPaintStateCollection1.Count == aPaintStateCollection2.Count;

      if(rMatches)
      {
        // The loop ends at the first failing pair, so rMatches reflects that pair and later
        // children go unchecked; a count difference logs one failure and skips the pairing.
        for(int i = 0;rMatches && i < aPaintStateCollection1.Count;i++)
        {
          PaintState aPaintState1 = aPaintStateCollection1[i];
          PaintState aPaintState2 = aPaintStateCollection2[i];

          rMatches = MatchMaker.Match(aPaintState1.ControlType,aPaintState1,aPaintState2,MatchLog);
        }
      }
      else
      {
        MatchLog.Add(new MatchEntry(Object1,GetName() + string.Format(": count {0} does not equal count {1}",aPaintStateCollection1.Count,aPaintStateCollection2.Count),MatchEntryStatus.Failure));
      }
      return rMatches;
    }
  }
}
