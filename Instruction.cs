using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Summary description for Instruction.
	/// </summary>
	public abstract class Instruction
	{
		#region Class Members

		/// <summary>
		/// Set by Player.Add. The mouse helpers dereference it, so an instruction played without a
		/// player throws.
		/// </summary>
		private ControlSystem _ControlSystem;

		private int _Speed;

		/// <summary>
		/// Player reads a Speed equal to this value as "use the player's speed", so changing it
		/// alters which instructions follow the player.
		/// </summary>
		public static int DefaultSpeed = 500;

		#endregion

		#region Constructors

		public Instruction()
		{
			_Speed = DefaultSpeed;
		}

		#endregion

		#region Class MEthods to Override

		public abstract void Play();

		#endregion

		#region Overrides

		public override string ToString()
		{
			return GetType().Name;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Simulate a left mouse click.
		/// </summary>
		public void LeftClick(Point aFormPoint)
		{
			// A click is a down followed by an up at the same point. There is no delay between
			// them.
			LeftMouseDown(aFormPoint);
			LeftMouseUp(aFormPoint);
		}

		/// <summary>
		/// Simulate a left mouse down click.
		/// </summary>
		public void LeftMouseDown(Point aFormPoint)
		{
			if (ControlSystem.Player.AnimateCursor)
			{
				// The real cursor moves only for display. The simulated input goes through
				// ControlSystem.Mouse either way.
				Cursor.Position = ControlSystem.PointToScreen(aFormPoint);
			}
			ControlSystem.Mouse.LeftButtonDown(aFormPoint.X, aFormPoint.Y);
		}

		/// <summary>
		/// Simulate a left mouse up click.
		/// </summary>
		public void LeftMouseUp(Point aFormPoint)
		{
			if (ControlSystem.Player.AnimateCursor)
			{
				Cursor.Position = ControlSystem.PointToScreen(aFormPoint);
			}
			ControlSystem.Mouse.LeftButtonUp(aFormPoint.X, aFormPoint.Y);
		}

		/// <summary>
		/// Simulate a right mouse down click.
		/// </summary>
		public void RightMouseDown(Point aFormPoint)
		{
			if (ControlSystem.Player.AnimateCursor)
			{
				Cursor.Position = ControlSystem.PointToScreen(aFormPoint);
			}
			ControlSystem.Mouse.RightButtonDown(aFormPoint.X, aFormPoint.Y);
		}

		/// <summary>
		/// Simulate a right mouse up click.
		/// </summary>
		public void RightMouseUp(Point aFormPoint)
		{
			if (ControlSystem.Player.AnimateCursor)
			{
				Cursor.Position = ControlSystem.PointToScreen(aFormPoint);
			}
			ControlSystem.Mouse.RightButtonUp(aFormPoint.X, aFormPoint.Y);
		}

		/// <summary>
		/// Simulate a right mouse click.
		/// </summary>
		public void RightClick(Point aFormPoint)
		{
			RightMouseDown(aFormPoint);
			RightMouseUp(aFormPoint);
		}

		/// <summary>
		/// Simulate a mouse move to the coordinates.
		/// </summary>
		public void MouseMove(int aX, int aY)
		{
			Point aFormPoint = new Point(aX, aY);
			MouseMove(aFormPoint);
		}

		/// <summary>
		/// Simulate a mouse move to the point.
		/// </summary>
		public void MouseMove(Point aFormPoint)
		{
			if (ControlSystem.Player.AnimateCursor)
			{
				Cursor.Position = ControlSystem.PointToScreen(aFormPoint);
			}
			ControlSystem.Mouse.Move(aFormPoint.X, aFormPoint.Y);
		}

		#endregion


		public ControlSystem ControlSystem
		{
			get { return _ControlSystem; }
			set { _ControlSystem = value; }
		}

		public int Speed
		{
			set { _Speed = value; }
			get { return _Speed; }
		}

	}
}
