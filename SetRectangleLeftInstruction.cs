/*
 * Queues an assignment to a rectangle's Left; Play reads neither ControlSystem nor cursor
 * settings.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Sets the left of a rectangle.
	/// </summary>
	public class SetRectangleLeftInstruction : Instruction
	{
		private Rectangle _Rectangle;
		private int _Left;

		public SetRectangleLeftInstruction(Rectangle aRectangle, int aLeft)
		{
			_Rectangle = aRectangle;
			_Left = aLeft;
		}

		#region Class Methods

		public override void Play()
		{
			// Both values are captured when the step is built.
			_Rectangle.Left = _Left;
		}


		#endregion
	}
}
