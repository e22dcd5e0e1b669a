using System;

namespace melriNo
{
    /// <summary>
    /// Abstract base class representing all controls.
    /// </summary>
	public abstract class Control : IBounds, IControlState
	{
        private CalculatedBounds _CalculatedBounds;
        private Control _Parent;
        private ControlState _State;
        private Painter _Painter;

        /// <summary>
        /// Constructor
        /// </summary>
        public Control()
		{
            // Bounds and state are created before any subclass constructor body runs, so
            // subclasses such as Container can attach properties to State in their own
            // constructors.
            _CalculatedBounds = new CalculatedBounds( this );
            _State = new ControlState( this );
		}

        /// <summary>
        /// Destructor
        /// </summary>
        ~Control()
        {
            // Logs collection only; it runs on the finalizer thread, so it must not touch other
            // managed objects that may already be finalized.
            GarbageCollectorLog.Collected( this );
        }


        /// <summary>
        /// The collection of properties defining the controls state.
        /// </summary>
        public ControlState State
        {
            get{return _State;}
        }


        /// <summary>
        /// Paints the control.
        /// </summary>
        public virtual void Paint( Graphics aGraphics )
        {
            // The painter is created lazily on first paint, so a painter assigned before then
            // replaces the registry default.
            if ( _Painter == null )
            {
                _Painter = PainterRegistry.CreatePainter( this );
            }

            PaintLog.Paint( this );

            // Prepare, Paint and Cleanup always run in this order on the same Graphics; a painter
            // may hold per-paint state between Prepare and Cleanup.
            _Painter.Prepare( aGraphics, this );
            _Painter.Paint( aGraphics, this );
            _Painter.Cleanup( aGraphics, this );
        }


        /// <summary>
        /// Returns the control's bounds.
        /// </summary>
        /// <returns></returns>
        protected abstract Bounds GetBounds();

        /// <summary>
        /// Copies the state of another control to self.
        /// </summary>
        /// <param name="aControl">The control whose state ie being copied.</param>
        public virtual void Copy( Control aControl )
        {
            // Copies through GetBounds on both sides, so the two controls must be of compatible
            // types; Clone guarantees this by creating the same runtime type.
            GetBounds().Copy( aControl.GetBounds() );
            // Copies property values by position, so both states must hold the same properties in
            // the same order.
            _State.Copy( aControl._State );
        }

        /// <summary>
        /// Clones self.
        /// </summary>
        /// <returns></returns>
        public Control Clone()
        {
            // Needs a public parameterless constructor on the runtime type, otherwise Activator
            // throws.
            Control newControl = (Control)Activator.CreateInstance( this.GetType() );
            newControl.Copy( this );
            return newControl;
        }


        /// <summary>
        /// Tells the control to repaint itself to the displayed form.
        /// </summary>
        public void Refresh()
        {
            // A control with no parent chain reaching a FormOverlay has no control system and is
            // not repainted.
            ControlSystem controlSystem = this.ControlSystem;
            if ( controlSystem != null )
            {
                controlSystem.PaintDeck.ControlBlaster.Paint( this );
            }
        }


        /// <summary>
        /// The calculated bounds object that lets expressions reference the control's calculated bounds.
        /// </summary>
        public CalculatedBounds CalculatedBounds
        {
            get{return _CalculatedBounds;}
        }

        /// <summary>
        /// The painter that paints the control to the surface of the displayed form.
        /// </summary>
        public Painter Painter
        {
            get{return _Painter;}
            set
            {
                // Setting null restores the registry default painter rather than leaving the
                // control without one.
                _Painter = value;
                if ( _Painter == null )
                {
                    _Painter = PainterRegistry.CreatePainter( this );
                }

                Refresh();
            }
        }


        /// <summary>
        /// The parent control.
        /// </summary>
        public Control Parent
        {
            get{return _Parent;}
            set
            {
                // The old parent is detached first so the control is never listed under two
                // parents; both parents must implement IChildren or the cast throws.
                if ( _Parent != null )
                {
                    ((IChildren)_Parent).Children.Remove( this );
                }

                _Parent = value;

                // Assigning the same parent again removes and re-adds the control, firing all four
                // child events.
                if ( _Parent != null )
                {
                    ((IChildren)_Parent).Children.Add( this );
                }
            }
        }

        /// <summary>
        /// Thhe control system that the control belongs to.
        /// </summary>
        public virtual ControlSystem ControlSystem
        {
            get
            {
                if ( _Parent != null )
                {
                    // The walk up the parent chain stops at a FormOverlay, which supplies the
                    // control system; any other parent defers upward.
                    if ( _Parent is FormOverlay )
                    {
                        return ((FormOverlay)_Parent).ControlSystem;
                    }
                    else
                    {
                        return _Parent.ControlSystem;
                    }
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Implementation of the IBounds interface.
        /// </summary>
        public Bounds Bounds
        {
            get{return GetBounds();}
        }


        /// <summary>
        /// Implementation of the IControlState interface.
        /// </summary>
        ControlState IControlState.State
        {
            get{return _State;}
        }
    }
}
