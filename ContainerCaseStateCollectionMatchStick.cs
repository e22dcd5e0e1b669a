/*
 * Compares the child-state collections of two snapshots: the counts first, then each pair by
 * index, stopping at the first pair that fails.
 */
using System;
using UITestingFramework;

namespace melriNo
{
	public class  ContainerCaseStateCollectionMatchStick : MatchStick
	{
		protected override bool InternalMatches()
		{
			ContainerCaseStateCollection tLeftCollection;
			ContainerCaseStateCollection tRightCollection;
			
			tLeftCollection = ((IContainerCaseStateCollection)Object1).States;
			tRightCollection = ((IContainerCaseStateCollection)Object2).States;
			
			bool tMatches;
			
			// Two empty collections match, because the loop never runs.
			tMatches = tLeftCollection.Count == tRightCollection.Count;
			
			if (tMatches)
			{
				ContainerCaseState tLeftState;
				ContainerCaseState tRightState;
				
				for (int tIndex = 0; tMatches && tIndex < tLeftCollection.Count; tIndex++)
				{
					tLeftState = tLeftCollection[tIndex];
					tRightState = tRightCollection[tIndex];
					
					// The left state's ControlType is the key MatchMaker.Match receives; the loop
					// condition ends the comparison at the first false.
					tMatches = MatchMaker.Match(tLeftState.ControlType, tLeftState, tRightState, MatchLog);
				}
			}
			else
			{
				// A count mismatch is logged once against Object1, for example "count 3 does not
				// equal count 2", and no children are compared.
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
