/*
 * Matches two objects exposing IXPButtonCaseStateCollection by comparing their child states pair
 * by pair in index order, stopping at the first mismatch; a difference in count is logged as an
 * error and fails the match.
 */
using System;

using UITestingFramework;

namespace melriNo
{
	public class XPButtonCaseStateCollectionMatchStick : MatchStick
	{
		protected override bool InternalMatches()
		{
			// Throws InvalidCastException if either object lacks the interface.
			IXPButtonCaseStateCollection lObject1 = (IXPButtonCaseStateCollection)this.Object1;
			IXPButtonCaseStateCollection lObject2 = (IXPButtonCaseStateCollection)this.Object2;

			XPButtonCaseStateCollection lStates1 = lObject1.States;
			XPButtonCaseStateCollection lStates2 = lObject2.States;

			bool lMatched = (lStates1.Count == lStates2.Count);

			if (lMatched)
			{
				for (int i = 0; lMatched && (i < lStates1.Count); i++)
				{
					XPButtonCaseState lState1 = lStates1[i];
					XPButtonCaseState lState2 = lStates2[i];

					lMatched = MatchMaker.Match(lState1.TestObject, lState1, lState2, this.MatchLog);
				}
			}
			else
			{
				// For counts 3 and 2 the entry ends with ": count 3 does not equal count 2" after
				// GetName's text.
				this.MatchLog.Add(new MatchEntry(this.Object1, this.GetName() + String.Format(": count {0} does not equal count {1}", lStates1.Count, lStates2.Count), MatchEntryStatus.Error));
			}
			
			return lMatched;
		}
	}
}
