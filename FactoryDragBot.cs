/*
 * Drives one drag of a Stone. Hovering toggles its hot look, and starting a drag puts a copy on
 * the drag overlay that follows the mouse. Landing moves that copy onto the control overlay and
 * leaves the original in place, while End and Cancel discard the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
	public class FactoryDragBot : DragBot, IBounds
	{
		#region Fields
		private Point _OriginalLocation;
		private Stone _DragClone;
		private Stone _Stone;
		#endregion
		
		public FactoryDragBot(Stone aStone) : base(aStone)
		{
			_Stone = aStone;
		}
		
		#region Drag Lifecycle
		public override void Enter()
		{
			_Stone.Hot = true;
			ControlSystem.PaintDeck.ControlBlaster.Paint(_Stone);
		}
		
		public override void Leave()
		{
			_Stone.Hot = false;
			ControlSystem.PaintDeck.ControlBlaster.Paint(_Stone);
		}

		public override void Start()
		{
			// Drag offsets from this fixed start point, not from the clone's current location,
			// because the delta it receives is cumulative.
			_OriginalLocation = _Stone.Bounds.Location.Clone();
			_DragClone = (Stone)_Stone.Clone();
			_DragClone.Parent = ControlSystem.DragOverlay;
			
			_Stone.Hot = false;
			ControlSystem.PaintDeck.ControlBlaster.Paint(_Stone);
			ControlSystem.PaintDeck.DragBlaster.Show(_DragClone);
		}
		
		public override void Drag(Point aCumulativeDelta)
		{
			Point tPoint;
			
			// Example: start (8, 8) with cumulative delta (5, -3) puts the clone at (13, 5).
			tPoint = new Point(_OriginalLocation.X + aCumulativeDelta.X,
				_OriginalLocation.Y + aCumulativeDelta.Y);
			
			_DragClone.Bounds.Location = tPoint;
			
			ControlSystem.PaintDeck.DragBlaster.Move(_DragClone);
		}
		
		public override void Land(DropSite aDropSite)
		{
			ControlSystem.PaintDeck.DragBlaster.Hide(_DragClone);
			_DragClone.Parent = ControlSystem.ControlOverlay;
			// The landed copy is drawn hot only if the mouse is still over it.
			_DragClone.Hot = _DragClone.Bounds.Contains
				(
					ControlSystem.Mouse.MouseMovePoint
				);
			ControlSystem.PaintDeck.ControlBlaster.Paint(_DragClone);
			_DragClone = null;
		}
		
		public override void End()
		{
			ControlSystem.PaintDeck.DragBlaster.Hide(_DragClone);
			_DragClone.Parent = null;
			_DragClone = null;
		}
		
		public override void Cancel()
		{
			ControlSystem.PaintDeck.DragBlaster.Hide(_DragClone);
			_DragClone.Parent = null;
			_DragClone = null;
		}
		#endregion
		
		#region IBounds implementation
		Bounds IBounds.Bounds
		{
			get
			{
				// _DragClone is null before Start and after Land, End or Cancel, so these bounds
				// exist only during a drag; the drop site reads them to test for overlap.
				return _DragClone.Bounds;
			}
		}
		#endregion
	}
}
