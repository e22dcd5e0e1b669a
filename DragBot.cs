/*
 * Links one control's mouse drag cycle to the drag manifest. The constructor builds a
 * DragMouseTrap for the control and subscribes private handlers; Enter and Leave go straight to
 * the virtual hooks, while Start, Drag, End and Cancel go through DragManifest, which calls back
 * Start, Drag, Land or End, and Cancel on this bot.
 */
namespace melriNo
{
	public abstract class DragBot
	{
        private Control _Control;
        private ControlSystem _ControlSystem;
        private DragMouseTrap _DragTrap;
        private Tweak _Tweak;

        public DragBot( Control aControl )
        {
            _Control = aControl;
            _DragTrap = new DragMouseTrap( aControl );

            _DragTrap.DragCycle.Enter += new DragCycleEnterDelegate(EnterHandler);
            _DragTrap.DragCycle.Leave += new DragCycleLeaveDelegate(LeaveHandler);
            _DragTrap.DragCycle.Start += new DragCycleStartDelegate(StartHandler);
            _DragTrap.DragCycle.Drag += new DragCycleDragDelegate(DragHandler);
            _DragTrap.DragCycle.End += new DragCycleEndDelegate(EndHandler);
            _DragTrap.DragCycle.Cancel += new DragCycleCancelDelegate(CancelHandler);
        }


        private void EnterHandler()
        {
            Enter();
        }

        private void LeaveHandler()
        {
            Leave();
        }

        private void StartHandler()
        {
            this.ControlSystem.DragManifest.Start( this );
        }

        /// <summary>
        /// The Tweak runs on the delta before DragManifest.Drag, which passes that delta on to Drag
        /// and then picks a drop site.
        /// </summary>
        private void DragHandler( Point aCumulativeDelta )
        {
            if ( _Tweak != null )
            {
                _Tweak.Apply( aCumulativeDelta );
            }

            this.ControlSystem.DragManifest.Drag( this, aCumulativeDelta );
        }

        private void EndHandler()
        {
            this.ControlSystem.DragManifest.End( this );
        }

        private void CancelHandler()
        {
            this.ControlSystem.DragManifest.Cancel( this );
        }


        public virtual void Enter(){}
        public virtual void Leave(){}

        public virtual void Start(){}
        /// <summary>
        /// DragManifest.End calls this instead of End when a compatible drop site was chosen during
        /// the drag, before the site's own Land.
        /// </summary>
        public virtual void Land( DropSite aDropSite ){}
        public virtual void Drag( Point aCumulativeDelta ){}
        public virtual void End(){}
        public virtual void Cancel(){}


        public Tweak Tweak
        {
            get{return _Tweak;}
            set{_Tweak = value;}
        }

        public Control Control
        {
            get{return _Control;}
        }

        public ControlSystem ControlSystem
        {
            get{return _ControlSystem;}
            // The trap is moved from the old Mouse to the new one; DragManifest.AddDragBot and
            // RemoveDragBot set this, and with null the trap is on no Mouse.
            set
            {
                if ( _ControlSystem != null )
                {
                    _ControlSystem.Mouse.RemoveTrap( _DragTrap );
                }

                _ControlSystem = value;

                if ( _ControlSystem != null )
                {
                    _ControlSystem.Mouse.AddTrap( _DragTrap );
                }
            }
        }
    }
}
