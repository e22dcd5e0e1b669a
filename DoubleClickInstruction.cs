/*
 * Plays a left double click at one form-relative point; like the other mouse steps it needs
 * ControlSystem set, which Player.Add does.
 */
using System;
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Simulates a left mouse double click at a point.
	/// </summary>
	public class DoubleClickInstruction : Instruction
	{
		private Point _Point;

		public DoubleClickInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		public DoubleClickInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		#region Class Methods

		public override void Play()
		{
			// All four events go out back to back, so both clicks fall inside a single player
			// step.
			LeftMouseDown(_Point);
			LeftMouseUp(_Point);
			LeftMouseDown(_Point);
			LeftMouseUp(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Double Click " + _Point.ToString();
		}

		#endregion
	}
}
