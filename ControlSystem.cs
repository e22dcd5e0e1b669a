using System.Windows.Forms;

namespace melriNo
{
    /// <summary>
    /// Class for outlining a control system to share among related controls.
    /// </summary>
	public class ControlSystem
	{
        private System.Windows.Forms.Form _Form;
        private ControlOverlay _ControlOverlay;
        private DragOverlay _DragOverlay;
        private DragManifest _DragManifest;
        private Mouse _Mouse;
        private ControlCollection _Overlays;
        private PaintDeck _PaintDeck;
        private Player _Player;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static ControlSystem()
        {
            // Runs registration once before the first ControlSystem is used, so painters and other
            // registered types exist before any control paints.
            Registration.TriggerRegistration(); //See  Registration.cs
        }

        /// <summary>
        /// Constructor
        /// </summary>
		public ControlSystem()
		{
            _ControlOverlay = new ControlOverlay( this );
            _DragOverlay = new DragOverlay( this );

            _Overlays = new ControlCollection();
            // The drag overlay is added before the control overlay; the Mouse receives the
            // overlays in this order.
            _Overlays.Add( _DragOverlay );
            _Overlays.Add( _ControlOverlay );
            // Mouse is built after both overlays exist so it can reach them.
            _Mouse = new Mouse( _Overlays );

            _DragManifest = new DragManifest( this );

            // PaintDeck gets both overlays directly; it has no form until Form is assigned.
            _PaintDeck = new PaintDeck( _ControlOverlay, _DragOverlay );

            _Player = new Player( this );
        }

        ~ControlSystem()
        {
            GarbageCollectorLog.Collected( this );
        }


        /// <summary>
        /// Hooks this control system up to engage mouse events from a form.
        /// </summary>
        /// <param name="aForm">The form events will be listened to on.</param>
        private void HookToForm( System.Windows.Forms.Form aForm )
        {
            // Only mouse down, move and up are wired here; other form events are not observed.
            aForm.MouseDown += new MouseEventHandler( FormMouseDownHandler );
            aForm.MouseMove += new MouseEventHandler( FormMouseMoveHandler );
            aForm.MouseUp += new MouseEventHandler( FormMouseUpHandler );

            // Overlays are sized to the form client area at hook time only; later form resizes are
            // not tracked here.
            _ControlOverlay.Bounds.Size.Width = aForm.ClientSize.Width;
            _ControlOverlay.Bounds.Size.Height = aForm.ClientSize.Height;
            _DragOverlay.Bounds.Size.Width = aForm.ClientSize.Width;
            _DragOverlay.Bounds.Size.Height = aForm.ClientSize.Height;

            _PaintDeck.Form = aForm;
        }


        /// <summary>
        /// Unhooks this control system from mouse events from the given form.
        /// </summary>
        /// <param name="aForm">The form events will no longer be received from.</param>
        private void UnHookFromForm( System.Windows.Forms.Form aForm )
        {
            // Removing by method group removes a matching handler equal to the one added in
            // HookToForm.
            aForm.MouseDown -= FormMouseDownHandler;
            aForm.MouseMove -= FormMouseMoveHandler;
            aForm.MouseUp -= FormMouseUpHandler;

            _PaintDeck.Form = null;
        }


        /// <summary>
        /// Controller method that triggers events on the model when mouse down events are received.
        /// </summary>
        private void FormMouseDownHandler( object aSender, MouseEventArgs ea )
        {
            // While the Player is playing, real mouse input is ignored so that recorded input is
            // not disturbed.
            if ( !_Player.Playing )
            {
                // Only left and right buttons are forwarded; middle and extra buttons are dropped.
                if ( ea.Button == MouseButtons.Left )
                {
                    _Mouse.LeftButtonDown( ea.X, ea.Y );
                }
                else if ( ea.Button == MouseButtons.Right )
                {
                    _Mouse.RightButtonDown( ea.X, ea.Y );
                }
            }
        }

        /// <summary>
        /// Controller method that triggers events on the model when mouse move events are received.
        /// </summary>
        private void FormMouseMoveHandler( object aSender, MouseEventArgs ea )
        {
            if ( !_Player.Playing )
            {
                _Mouse.Move( ea.X, ea.Y );
            }
        }

        /// <summary>
        /// Controller method that triggers events on the model when mouse up events are received.
        /// </summary>
        private void FormMouseUpHandler( object aSender, MouseEventArgs ea )
        {
            if ( !_Player.Playing )
            {
                if ( ea.Button == MouseButtons.Left )
                {
                    _Mouse.LeftButtonUp( ea.X, ea.Y );
                }
                else if ( ea.Button == MouseButtons.Right )
                {
                    _Mouse.RightButtonUp( ea.X, ea.Y );
                }
            }
        }

        /// <summary>
        /// Returns a screen point for the given control point.
        /// </summary>
        /// <param name="aPoint">The control point to be converted to a screen coordinates.</param>
        /// <returns>The screen coordinates.</returns>
        public System.Drawing.Point PointToScreen( Point aPoint )
        {
            System.Drawing.Point dpPoint = new System.Drawing.Point( aPoint.X, aPoint.Y );
            // Throws if no form has been assigned.
            return _Form.PointToScreen( dpPoint );
        }


        /// <summary>
        /// The control level overlay, where most controls are placed.
        /// </summary>
        public ControlOverlay ControlOverlay
        {
            get{return _ControlOverlay;}
        }

        /// <summary>
        /// The drag overlay, where controls that are being dragged are placed.
        /// </summary>
        public DragOverlay DragOverlay
        {
            get{return _DragOverlay;}
        }

        /// <summary>
        /// Manifest manages the drag operation.
        /// </summary>
        public DragManifest DragManifest
        {
            get{return _DragManifest;}
        }

        /// <summary>
        /// Drive the control outline from a form's mouse events.
        /// </summary>
        public System.Windows.Forms.Form Form
        {
            get{return _Form;}
            set
            {
                // The old form is unhooked first so events from two forms are never handled at
                // once; assigning the same form again unhooks and rehooks it.
                if ( _Form != null )
                {
                    UnHookFromForm( _Form );
                }

                _Form = value;

                if ( _Form != null )
                {
                    HookToForm( _Form );
                }
            }
        }


        /// <summary>
        /// Provides the functionality to paint controls to a form object.
        /// </summary>
        public PaintDeck PaintDeck
        {
            get{return _PaintDeck;}
        }

        /// <summary>
        /// Facilitate distribution of mouse events to interested observers.
        /// </summary>
        public Mouse Mouse
        {
            get{return _Mouse;}
        }

        /// <summary>
        /// Play controls like an automated Player piano roll.
        /// </summary>
        public Player Player
        {
            get{return _Player;}
        }

    }
}
