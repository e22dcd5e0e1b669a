/*
 * Presses the left button at a form-relative point without releasing it, so a separate up step
 * must follow. Play needs ControlSystem set, as Player.Add does.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Summary description for LeftMouseDownInstruction.
	/// </summary>
	public class LeftMouseDownInstruction : Instruction
	{
		private Point _Point;

		public LeftMouseDownInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		public LeftMouseDownInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		#region Class Methods

		public override void Play()
		{
			LeftMouseDown(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Left Mouse Down " + _Point.ToString();
		}

		#endregion
	}
}
