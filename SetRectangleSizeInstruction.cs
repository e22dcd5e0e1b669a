/*
 * Resizes a rectangle to a stored Size when played; it reads no ControlSystem.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the size of a rectangle.
	/// </summary>
	public class SetRectangleSizeInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private Size _Size;

		public SetRectangleSizeInstruction(Rectangle aRectangle, Size aSize)
		{
			_Rectangle = aRectangle;
			_Size = aSize;
		}

		#region Class Methods

		public override void Play()
		{
			// Width and height are assigned together as one Size.
			_Rectangle.Size = _Size;
		}


		#endregion
	}
}
