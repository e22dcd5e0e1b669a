/*
 * Plays a left press and release at one form-relative point; ControlSystem must be set first, as
 * Player.Add does.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Summary description for LeftMouseClickInstruction.
	/// </summary>
	public class LeftMouseClickInstruction : Instruction
	{
		private Point _Point;

		public LeftMouseClickInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		public LeftMouseClickInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		#region Class Methods

		public override void Play()
		{
			// Down and up go out together, so the whole click takes one player step.
			LeftClick(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Left Mouse Click " + _Point.ToString();
		}

		#endregion
	}
}
