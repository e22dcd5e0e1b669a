/*
 * Presses the right button at a form-relative point without releasing it, so a separate up step
 * must follow. Play reads ControlSystem, which Player.Add sets.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Simulates a right mouse button press at a point.
	/// </summary>
	public class RightMouseDownInstruction : Instruction
	{
		private Point _Point;

		public RightMouseDownInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		public RightMouseDownInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		#region Class Methods

		public override void Play()
		{
			RightMouseDown(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Right Mouse Down " + _Point.ToString();
		}

		#endregion
	}
}
