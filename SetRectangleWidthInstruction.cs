/*
 * Sets a rectangle's Width as a queued step; Play needs no ControlSystem.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the width of a rectangle.
	/// </summary>
	public class SetRectangleWidthInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Width;

		public SetRectangleWidthInstruction(Rectangle aRectangle, int aWidth)
		{
			_Rectangle = aRectangle;
			_Width = aWidth;
		}

		#region Class Methods

		public override void Play()
		{
			// Replaying assigns the same width again.
			_Rectangle.Width = _Width;
		}


		#endregion
	}
}
