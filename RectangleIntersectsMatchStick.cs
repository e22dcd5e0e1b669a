/*
 * Compares the Intersects flags of two objects through IRectangleIntersects. It logs exactly one
 * value match or value mismatch and returns whether the flags were equal.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UITestingFramework;
namespace melriNo
{
	/// <summary>
	/// Summary description for RectangleIntersectsMatchStick.
	/// </summary>
	public class RectangleIntersectsMatchStick : PropertyValueMatchStick 
	{
		#region RectangleCase

		/// <summary>
		/// Both objects must implement IRectangleIntersects or the casts throw. For example, true
		/// against false logs a mismatch and returns false.
		/// </summary>
		protected override bool InternalMatches()
		{
			bool lIntersectsAre = ((IRectangleIntersects) Object1).Intersects;
			bool lIntersectsShouldBe = ((IRectangleIntersects) Object2).Intersects;
			bool	lMatching = ( lIntersectsAre == lIntersectsShouldBe );

			if( true == lMatching )
			{
				MatchLog.ValueMatch(
					GetName(),
					Object1,
					Object2,
					lIntersectsAre,
					lIntersectsShouldBe,
					PropertyValueType );
			}
			else
			{
				MatchLog.ValueMismatch(
					GetName(),
					Object1,
					Object2,
					lIntersectsAre,
					lIntersectsShouldBe,
					PropertyValueType );
			}
			return lMatching;
		}

		/// <summary>
		/// Reports the interface whose value this stick compares; the value is also passed into
		/// each log call.
		/// </summary>
		public override Type PropertyValueType
		{
			get 
			{
				return typeof( IRectangleIntersects );
			}
		}

		#endregion

    }
}
