/*
 * Compares two PlayerStateCollections position by position. The counts must agree first, and then
 * each pair goes to MatchMaker.Match with the first state's TestObject. A count difference logs
 * one Mismatch entry and skips the pairwise checks.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for PlayerStateCollectionMatchStick.
	/// </summary>
	public class PlayerStateCollectionMatchStick : MatchStick
	{
		/// <summary>
		/// Object1 and Object2 must both implement IPlayerStateCollection or the casts throw. The
		/// loop stops at the first pair that fails: with three states on each side and index 1
		/// mismatching, index 2 is never compared or logged.
		/// </summary>
		protected override bool InternalMatches()
		{
			PlayerStateCollection lTestValuesAre = ((IPlayerStateCollection) Object1).States;
			PlayerStateCollection lTestValuesShouldBe = ((IPlayerStateCollection) Object2).States;
			bool lMatching = ( lTestValuesAre.Count == lTestValuesShouldBe.Count );

			if( true == lMatching )
			{
				for(int lIndex=0; ( true == lMatching && lIndex < lTestValuesAre.Count); lIndex++)
				{
					PlayerState lTestValueIs     = lTestValuesAre[lIndex];
					PlayerState lTestValueShouldBe = lTestValuesShouldBe[lIndex];

					lMatching = MatchMaker.Match(
													lTestValueIs.TestObject, 
													lTestValueIs, 
													lTestValueShouldBe, 
													MatchLog
												);
				}
			}
			else
			{
				// Add a mismatch entry to the log that count did not match.
				MatchLog.Add(	new MatchEntry(	Object1,
												GetName() + $": count {lTestValuesAre.Count} does not equal count {lTestValuesShouldBe.Count}",
												// Status of the Match
												MatchEntryStatus.Mismatch ));
			}
			// True only when the counts agree and every pair compared matched.
			return lMatching;
		}
	}
}
