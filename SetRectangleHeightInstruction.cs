/*
 * Sets a rectangle's Height when played; it uses no ControlSystem, so it can play without one.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the height of a rectangle.
	/// </summary>
	public class SetRectangleHeightInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Height;

		public SetRectangleHeightInstruction(Rectangle aRectangle, int aHeight)
		{
			_Rectangle = aRectangle;
			_Height = aHeight;
		}

		#region Class Methods

		public override void Play()
		{
			// Replaying assigns the same height again.
			_Rectangle.Height = _Height;
		}


		#endregion
	}
}
