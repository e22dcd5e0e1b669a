/*
 * Compares the child DragState collections of two snapshots: the counts first, then each pair by
 * index until one pair fails.
 */
using System;
using UITestingFramework;

namespace melriNo
{
	public class DragStateCollectionMatchStick : MatchStick
	{
		protected override bool InternalMatches()
		{
			DragStateCollection tLeftCollection;
			DragStateCollection tRightCollection;
			
			tLeftCollection = ((IDragStateCollection)Object1).States;
			tRightCollection = ((IDragStateCollection)Object2).States;
			
			bool tMatches;
			
			// Equal counts of zero match at once, since the loop does not run.
			tMatches = tLeftCollection.Count == tRightCollection.Count;
			
			if (tMatches)
			{
				DragState tLeftState;
				DragState tRightState;
				
				for (int tIndex = 0; tMatches && tIndex < tLeftCollection.Count; tIndex++)
				{
					tLeftState = tLeftCollection[tIndex];
					tRightState = tRightCollection[tIndex];
					
					// The left state's ControlType is the key passed to MatchMaker.Match; a false
					// result ends the loop.
					tMatches = MatchMaker.Match(tLeftState.ControlType, tLeftState, tRightState, MatchLog);
				}
			}
			else
			{
				// On a count mismatch one failure is logged against Object1, for example "count 3
				// does not equal count 2", and no pairs are compared.
				MatchLog.Add
					(
						new MatchEntry
						(
							Object1,
							GetName() + string.Format(": count {0} does not equal count {1}", tLeftCollection.Count, tRightCollection.Count),
							MatchEntryStatus.Failure
						)
					);
			}
			
			return tMatches;
		}
	}
}
