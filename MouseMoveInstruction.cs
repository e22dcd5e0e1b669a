/*
 * Moves the simulated mouse to a form-relative point; the real cursor follows only when the
 * player's AnimateCursor is on. ControlSystem must be set before Play.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Simulates a mouse move to a point.
	/// </summary>
	public class MouseMoveInstruction : Instruction
	{
		private Point _Point;

		public MouseMoveInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		public MouseMoveInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		#region Class Methods

		public override void Play()
		{
			MouseMove(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Mouse Move" + _Point.ToString();
		}

		#endregion
	}
}
