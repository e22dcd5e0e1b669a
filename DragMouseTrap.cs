using System;

namespace melriNo
{
    /// <summary>
    /// Trap designed to generate drag cycle events.
    /// </summary>
	public class DragMouseTrap : MouseTrap
	{
        private DragCycle _DragCycle;
        private Point _DragStartPosition;
        private bool _Dragging;
        private bool _Cancelled;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aControl">The control to trap mouse events on.</param>
        public DragMouseTrap( Control aControl ):base(aControl)
        {
            _DragCycle = new DragCycle();
        }


        /// <summary>
        /// Determines the cumulative changes to outline a drag using the mouse.
        /// </summary>
        /// <param name="aX">Mouse X position relative to control root.</param>
        /// <param name="aY">Mouse Y position relative to control root.</param>
        public override void Move( int aX, int aY )
        {
            // Enter and leave are tracked only when no drag is under way and the left button is
            // up, so a drag that exits the control does not fire Leave.
            if ( !_Dragging )
            {
                if ( !Mouse.LeftDown ) //Enter and leave from mouse positions only if not dragging with left mouse button.
                {
                    // Bounds are tested in the coordinates passed to Move, taken as relative to
                    // the control root.
                    Bounds bounds = ((IBounds)this.Control).Bounds;
                    bool contains = bounds.Contains( aX, aY );
                    if ( !Captured )
                    {
                        if ( contains )
                        {
                            this.SetCaptured( true );
                            _DragCycle.TriggerEnter();
                        }
                    }
                    else
                    {
                        if ( !contains )
                        {
                            this.SetCaptured( false );
                            _DragCycle.TriggerLeave();
                        }
                    }
                }
            }
            else //Drag if in a left drag operation
            {
                // Small movements near the start point are filtered by Debouncer, so no Drag fires
                // until it lets the move through.
                if ( Debouncer.Debounce( _DragStartPosition.X, _DragStartPosition.Y, aX, aY ) )
                {
                    // Example: a start at 10,20 and a move to 25,18 give a delta of 15,-2.
                    Point cumulativeDelta = new Point( aX - _DragStartPosition.X, aY - _DragStartPosition.Y );
                    _DragCycle.TriggerDrag( cumulativeDelta );
                }
            }
        }

        /// <summary>
        /// Handles left button down events.
        /// </summary>
        public override void LeftButtonDown( int aX, int aY )
        {
            // A second left press during a drag throws instead of restarting, so a missed button
            // up leaves the trap stuck.
            if ( _Dragging )
            {
                throw new Exception( this.GetType().FullName + ".LeftButtonDown(): Drag already started" );
            }

            // Start fires on any left press received, whether or not the pointer is over the
            // control.
            _DragStartPosition = new Point( aX, aY );
            _Dragging = true;
            // Captured for the whole drag, so the mouse sends it the moves and the button-up even
            // when the press came without an earlier Enter.
            this.SetCaptured( true );
            _DragCycle.TriggerStart();
        }

        /// <summary>
        /// Handles left button up events.
        /// </summary>
        public override void LeftButtonUp( int aX, int aY )
        {
            // The release that follows a right-button cancel ends nothing; a left release without
            // a matching press throws.
            if ( _Cancelled )
            {
                _Cancelled = false;
                return;
            }
            if ( !_Dragging )
            {
                throw new Exception( this.GetType().FullName + ".LeftButtonUp(): Drag not started" );
            }

            _Dragging = false;
            _DragCycle.TriggerEnd();
        }

        /// <summary>
        /// Handles right button down events -- will cancel a drag in progress.
        /// </summary>
        public override void RightButtonDown( int aX, int aY )
        {
            // Right press ends the drag with Cancel instead of End; with no drag it does nothing.
            if ( _Dragging )
            {
                _Dragging = false;
                _Cancelled = true;
                _DragCycle.TriggerCancel();
            }
        }


        /// <summary>
        /// The instance managing the drag operations.
        /// </summary>
        public DragCycle DragCycle
        {
            get{return _DragCycle;}
        }
    }
}
