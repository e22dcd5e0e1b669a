/*
 * Moves a rectangle to a stored location when played; no ControlSystem is needed.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the location of a rectangle.
	/// </summary>
	public class SetRectangleLocationInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private Point _Location;

		public SetRectangleLocationInstruction(Rectangle aRectangle, Point aLocation)
		{
			_Rectangle = aRectangle;
			_Location = aLocation;
		}

		#region Class Methods

		public override void Play()
		{
			// The rectangle and location are both fixed when the step is built.
			_Rectangle.Location = _Location;
		}


		#endregion
	}
}
