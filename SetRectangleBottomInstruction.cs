/*
 * Sets a rectangle's Bottom as a queued step; unlike the mouse steps it never touches
 * ControlSystem.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the bottom of a rectangle.
	/// </summary>
	public class SetRectangleBottomInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Bottom;

		public SetRectangleBottomInstruction(Rectangle aRectangle, int aBottom)
		{
			_Rectangle = aRectangle;
			_Bottom = aBottom;
		}

		#region Class Methods

		public override void Play()
		{
			// The value assigned here is fixed at construction.
			_Rectangle.Bottom = _Bottom;
		}


		#endregion
	}
}
