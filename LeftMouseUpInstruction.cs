/*
 * Releases the left button at a form-relative point, the counterpart of the down step; its point
 * need not match the press point. Needs ControlSystem set before Play.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Summary description for LeftMouseUpInstruction.
	/// </summary>
	public class LeftMouseUpInstruction : Instruction
	{
		private Point _Point;

		public LeftMouseUpInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		public LeftMouseUpInstruction(Point aPoint)
		{
			_Point = aPoint;
		}

		#region Class Methods

		public override void Play()
		{
			LeftMouseUp(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Left Mouse Up " + _Point.ToString();
		}


		#endregion
	}
}
