using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Simulates a right mouse button release at a point.
	/// </summary>
	public class RightMouseUpInstruction : Instruction
	{
		private Point _Point;

		public RightMouseUpInstruction(int aX, int aY)
		{
			_Point = new Point(aX, aY);
		}


		#region Class Methods

		public override void Play()
		{
			// Releases at its own point.
			RightMouseUp(_Point);
		}


		#endregion

		#region Overrides

		public override string ToString()
		{
			return "Right Mouse Up " + _Point.ToString();
		}

		#endregion
	}
}
