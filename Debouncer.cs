/*
 * Decides whether a pointer has moved far enough from a starting point to count as a real move,
 * using the shared DebounceThreshold.
 */
#region Using Directives

using System;
using System.Drawing;

#endregion

namespace melriNo
{
	public sealed class Debouncer
	{
		/// <summary>
		/// Public and static, so changing it affects every caller at once.
		/// </summary>
		public static int DebounceThreshold = 3;

		private Debouncer()
		{
		}

		/// <summary>
		/// Each axis is tested on its own with a strict comparison: with delta 3, a move from (0,0)
		/// to (3,3) returns false, and one to (4,0) returns true.
		/// </summary>
		private static bool MovedMoreThan(int aDelta, int aX1, int aY1, int aX2, int aY2)
		{
			int aDeltaX = aX2 - aX1;
			int aDeltaY = aY2 - aY1;

			bool aXMove = Math.Abs(aDeltaX) > aDelta;
			bool aYMove = Math.Abs(aDeltaY) > aDelta;

			return (aXMove) || (aYMove);
		}

		private static bool MovedMoreThan(int aDelta, Point aPoint1, Point aPoint2)
		{
			return MovedMoreThan(aDelta, aPoint1.X, aPoint1.Y, aPoint2.X, aPoint2.Y);
		}

		public static bool Debounce(Point aStartPoint, Point aMoveToPoint)
		{
			return MovedMoreThan(Debouncer.DebounceThreshold, aStartPoint, aMoveToPoint);
		}

		public static bool Debounce(int aX1, int aY1, int aX2, int aY2)
		{
			return MovedMoreThan(DebounceThreshold, aX1, aY1, aX2, aY2);
		}

		public static bool IsVerticallyDebounced(Point aPoint1, Point aPoint2)
		{
			return Math.Abs(aPoint1.Y - aPoint2.Y) > Debouncer.DebounceThreshold;
		}

		public static bool IsHorizontallyDebounced(Point aPoint1, Point aPoint2)
		{
			return Math.Abs(aPoint1.X - aPoint2.X) > Debouncer.DebounceThreshold;
		}
	} // class Debouncer
}
