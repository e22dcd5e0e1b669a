using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Simulates a right mouse click at a point.
	/// </summary>
	public class RightMouseClickInstruction : Instruction
	{
		private Point _Point;

		public RightMouseClickInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}

		#region Class Methods

		public override void Play()
		{
			// Down and up with no pause between them.
			RightClick(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Right Mouse Click " + _Point.ToString();
		}

		#endregion
	}
}
