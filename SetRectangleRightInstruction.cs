/*
 * Sets a rectangle's Right as a queued step; Play uses no ControlSystem, so none must be set.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the right of a rectangle.
	/// </summary>
	public class SetRectangleRightInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Right;

		public SetRectangleRightInstruction(Rectangle aRectangle, int aRight)
		{
			_Rectangle = aRectangle;
			_Right = aRight;
		}

		#region Class Methods

		public override void Play()
		{
			// The value comes from construction.
			_Rectangle.Right = _Right;
		}


		#endregion
	}
}
