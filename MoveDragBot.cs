/*
 * Drags one Stone by moving a clone of it on the drag overlay while the stone itself is hidden.
 * Start records the stone's location, makes the clone and swaps it in. Drag offsets the clone from
 * that saved location. Land, End or Cancel then remove the clone and decide where the stone ends
 * up. Enter and Leave only toggle the hot highlight, and IBounds hands the clone's bounds to drop
 * sites.
 */
using System;
using System.Windows.Forms;

namespace melriNo
{
	public class MoveDragBot : DragBot, IBounds
	{
		#region Private Members

		private Point _OriginalLocation;
		private Stone _DragClone;
		private Stone _Stone;

		#endregion

		#region Constructors and Destructors

		public MoveDragBot( Stone aStone ) : base( aStone )
		{
			_Stone = aStone;
		}

		#endregion

		#region Public Methods

        public override void Enter()
        {
            _Stone.Hot = true;
            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _Stone
                );
        }

        public override void Leave()
        {
            _Stone.Hot = false;
            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _Stone
                );
        }

        public override void Start()
        {
            // Drag measures the cumulative delta from this saved point, not from the clone's
            // current position.
            _OriginalLocation = _Stone.Bounds.Location.Clone();
            _DragClone = ( Stone ) _Stone.Clone();

            // The stone is erased from the form layer and hidden while the clone stands in for it.
            ControlSystem.PaintDeck.FormBlaster.Erase
                (
                _Stone
                );

            _Stone.Visible = false;

            _DragClone.Parent = ControlSystem.DragOverlay;

            ControlSystem.PaintDeck.DragBlaster.Show
                (
                _DragClone
                );
        }

        public override void Drag( Point aCumulativeDelta )
        {
            // E.g. original (10, 10) and cumulative delta (30, -5) put the clone at (40, 5).
            Point dragLocation =
                new Point
                (
                _OriginalLocation.X + aCumulativeDelta.X,
                _OriginalLocation.Y + aCumulativeDelta.Y
                );

            _DragClone.Bounds.Location = dragLocation;

            ControlSystem.PaintDeck.DragBlaster.Move
                (
                _DragClone
                );
        }

        public override void Land( DropSite aDropSite )
        {
            ControlSystem.PaintDeck.DragBlaster.Hide
                (
                _DragClone
                );

            _DragClone.Parent = null;

            // The stone snaps to the drop site's control. For a pad at (310, 310) it lands at
            // (311, 311), so a 100-pixel stone ends at 411, inside the 102-pixel pad that ends at
            // 412.
            _Stone.Bounds.Location = ((Rectangle)aDropSite.Control.Bounds).Location;
            _Stone.Bounds.Location.X += 1; // Account for the Border Size of 1
            _Stone.Bounds.Location.Y += 1; // Account for the Border Size of 1

            _DragClone = null;
            _Stone.Visible = true;
            // Hot is recomputed from the last mouse-move point, since the pointer may or may not
            // be over the stone at its new place.
            _Stone.Hot = _Stone.Bounds.Contains(
                ControlSystem.Mouse.MouseMovePoint
                );

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _Stone
                );
        }

        public override void End()
        {
            ControlSystem.PaintDeck.DragBlaster.Hide
                (
                _DragClone
                );

            _DragClone.Parent = null;

            // With no drop site, the stone stays where the clone was released.
            _Stone.Bounds.Location = _DragClone.Bounds.Location;
            _DragClone = null;

            _Stone.Hot = _Stone.Bounds.Contains(
                ControlSystem.Mouse.MouseMovePoint
                );
            _Stone.Visible = true;

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _Stone
                );
        }

        /// <summary>
        /// The stone's bounds were not changed during the drag, so it reappears at its starting
        /// location.
        /// </summary>
        public override void Cancel()
        {
            ControlSystem.PaintDeck.DragBlaster.Hide
                (
                _DragClone
                );

            _DragClone.Parent = null;
            _DragClone = null;

            _Stone.Hot = _Stone.Bounds.Contains(
                ControlSystem.Mouse.MouseMovePoint
                );
            _Stone.Visible = true;

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _Stone
                );
        }

		#endregion

		#region Public Properties

		/// <summary>
		/// Only valid between Start and the following Land, End or Cancel; outside that window
		/// _DragClone is null.
		/// </summary>
		Bounds IBounds.Bounds
		{
			get
			{
				return _DragClone.Bounds;
			}
		}

		#endregion
	}
}
