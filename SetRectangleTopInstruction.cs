/*
 * Sets a rectangle's Top when played; no ControlSystem is read.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the top of a rectangle.
	/// </summary>
	public class SetRectangleTopInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Top;

		public SetRectangleTopInstruction(Rectangle aRectangle, int aTop)
		{
			_Rectangle = aRectangle;
			_Top = aTop;
		}

		#region Class Methods

		public override void Play()
		{
			// The value comes from construction, not from play time.
			_Rectangle.Top = _Top;
		}


		#endregion
	}
}
