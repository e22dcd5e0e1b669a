namespace melriNo
{
    /// <summary>
    /// Manages the drag cycle
    /// </summary>
	public class DragCycle
	{
        /// <summary>
        /// One multicast field per event; each stays null until a handler subscribes.
        /// </summary>
        private DragCycleEnterDelegate _EnterDelegate;
        private DragCycleLeaveDelegate _LeaveDelegate;
        private DragCycleStartDelegate _StartDelegate;
        private DragCycleDragDelegate _DragDelegate;
        private DragCycleEndDelegate _EndDelegate;
        private DragCycleCancelDelegate _CancelDelegate;

        /// <summary>
        /// Events triggered when the mouse enters the control.
        /// </summary>
        public event DragCycleEnterDelegate Enter
        {
            // Subscriptions pass through Delegator and are stored in the private fields read by
            // the Trigger methods.
            add{_EnterDelegate = (DragCycleEnterDelegate)Delegator.Add( _EnterDelegate, value );}
            remove{_EnterDelegate = (DragCycleEnterDelegate)Delegator.Remove( _EnterDelegate, value );}
        }

        /// <summary>
        /// Events triggered when the mouse leaves the control.
        /// </summary>
        public event DragCycleLeaveDelegate Leave
        {
            add{_LeaveDelegate = (DragCycleLeaveDelegate)Delegator.Add( _LeaveDelegate, value );}
            remove{_LeaveDelegate = (DragCycleLeaveDelegate)Delegator.Remove( _LeaveDelegate, value );}
        }
  
        /// <summary>
        /// Events triggered when the drag operation begins.
        /// </summary>
        public event DragCycleStartDelegate Start
        {
            add{_StartDelegate = (DragCycleStartDelegate)Delegator.Add( _StartDelegate, value );}
            remove{_StartDelegate = (DragCycleStartDelegate)Delegator.Remove( _StartDelegate, value );}
        }
  
        /// <summary>
        /// Events triggered each time the mouse moves while in the drag operation.
        /// </summary>
        public event DragCycleDragDelegate Drag
        {
            add{_DragDelegate = (DragCycleDragDelegate)Delegator.Add( _DragDelegate, value );}
            remove{_DragDelegate = (DragCycleDragDelegate)Delegator.Remove( _DragDelegate, value );}
        }
  
        /// <summary>
        /// Events triggered when the drag operation ends.
        /// </summary>
        public event DragCycleEndDelegate End
        {
            add{_EndDelegate = (DragCycleEndDelegate)Delegator.Add( _EndDelegate, value );}
            remove{_EndDelegate = (DragCycleEndDelegate)Delegator.Remove( _EndDelegate, value );}
        }
  
        /// <summary>
        /// Events triggered when the drag operation is cancelled.
        /// </summary>
        public event DragCycleCancelDelegate Cancel
        {
            add{_CancelDelegate = (DragCycleCancelDelegate)Delegator.Add( _CancelDelegate, value );}
            remove{_CancelDelegate = (DragCycleCancelDelegate)Delegator.Remove( _CancelDelegate, value );}
        }


        /// <summary>
        /// Triggers the delegates listening for Enter events.
        /// </summary>
        public void TriggerEnter()
        {
            // Each trigger checks for null so firing with no subscribers does nothing.
            if ( _EnterDelegate != null )
            {
                _EnterDelegate();
            }
        }

        /// <summary>
        /// Triggers the delegates listening for Leave events.
        /// </summary>
        public void TriggerLeave()
        {
            if ( _LeaveDelegate != null )
            {
                _LeaveDelegate();
            }
        }

        /// <summary>
        /// Triggers the delegates listening for Start events.
        /// </summary>
        public void TriggerStart()
        {
            if ( _StartDelegate != null )
            {
                _StartDelegate();
            }
        }

        /// <summary>
        /// Triggers the delegates listening for Drag events.
        /// </summary>
        /// <param name="aDelta">The cumulative change in the drag operation.</param>
        public void TriggerDrag( Point aDelta )
        {
            // The delta is cumulative from the drag start position, not the change since the
            // previous move.
            if ( _DragDelegate != null )
            {
                _DragDelegate( aDelta );
            }
        }

        /// <summary>
        /// Triggers the delegates listening for End events.
        /// </summary>
        public void TriggerEnd()
        {
            if ( _EndDelegate != null )
            {
                _EndDelegate();
            }
        }

        /// <summary>
        /// Triggers the delegates listening for Cancel events.
        /// </summary>
        public void TriggerCancel()
        {
            // Cancel is fired instead of End; a cycle ends with one or the other.
            if ( _CancelDelegate != null )
            {
                _CancelDelegate();
            }
        }
    }
}
