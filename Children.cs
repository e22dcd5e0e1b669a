namespace melriNo
{
    /// <summary>
    /// A container of Children.  used in the implementation of the IChildren interface.
    /// </summary>
	public class Children
	{
        private ControlCollection _Controls;
        private AfterChildAddedDelegate _AfterChildAddedDelegate;
        private AfterChildRemovedDelegate _AfterChildRemovedDelegate;
        private BeforeChildAddedDelegate _BeforeChildAddedDelegate;
        private BeforeChildRemovedDelegate _BeforeChildRemovedDelegate;

        /// <summary>
        /// Constructor
        /// </summary>
		public Children()
		{
            // The collection rejects null and duplicate children, so Add and Remove can throw
            // after the Before event has fired.
            _Controls = new ControlCollection();
		}


        /// <summary>
        /// Adds a child to the collection.
        /// </summary>
        /// <param name="aChild">The child being added.</param>
        public void Add( Control aChild )
        {
            // Before handlers run ahead of the insert, so a handler that throws stops the child
            // from being added; if ControlCollection.Add throws (null or duplicate), the Before
            // handlers have already run but After handlers never do.
            TriggerBeforeChildAdded( aChild );
            _Controls.Add( aChild );
            TriggerAfterChildAdded( aChild );
        }

        /// <summary>
        /// Removes a child from the collection.
        /// </summary>
        /// <param name="aChild">The child being removed.</param>
        public void Remove( Control aChild )
        {
            // Before handlers run even if the child is absent; ControlCollection.Remove then
            // throws and After handlers are skipped.
            TriggerBeforeChildRemoved( aChild );
            _Controls.Remove( aChild );
            TriggerAfterChildRemoved( aChild );
        }

        /// <summary>
        /// The collection of children controls.
        /// </summary>
        public ControlCollection Controls
        {
            // Exposes the raw collection; adding or removing through it fires none of the Before
            // or After events.
            get{return _Controls;}
        }


        /// <summary>
        /// Triggers the AfterChildAdded delegate.
        /// </summary>
        /// <param name="aChild">The child that has been added.</param>
        private void TriggerAfterChildAdded( Control aChild )
        {
            // The delegate field is null until a handler is added, so it is checked before
            // invoking.
            if ( _AfterChildAddedDelegate != null )
            {
                _AfterChildAddedDelegate( aChild );
            }
        }

        /// <summary>
        /// Event triggered after a child has been added.
        /// </summary>
        public event AfterChildAddedDelegate AfterChildAdded
        {
            // Subscriptions go through Delegator rather than a field-like event, so the combined
            // delegate is stored in the private field that the Trigger methods read.
            add{_AfterChildAddedDelegate = (AfterChildAddedDelegate)Delegator.Add( _AfterChildAddedDelegate, value );}
            remove{_AfterChildAddedDelegate = (AfterChildAddedDelegate)Delegator.Remove( _AfterChildAddedDelegate, value );}
        }


        /// <summary>
        /// Triggers the AfterChildRemoved delegate.
        /// </summary>
        /// <param name="aChild">The child that has been removed.</param>
        private void TriggerAfterChildRemoved( Control aChild )
        {
            if ( _AfterChildRemovedDelegate != null )
            {
                _AfterChildRemovedDelegate( aChild );
            }
        }

        /// <summary>
        /// Event triggered after a child has been removed.
        /// </summary>
        public event AfterChildRemovedDelegate AfterChildRemoved
        {
            add{_AfterChildRemovedDelegate = (AfterChildRemovedDelegate)Delegator.Add( _AfterChildRemovedDelegate, value );}
            remove{_AfterChildRemovedDelegate = (AfterChildRemovedDelegate)Delegator.Remove( _AfterChildRemovedDelegate, value );}
        }



        /// <summary>
        /// Triggers the BeforeChildAdded delegate.
        /// </summary>
        /// <param name="aChild">The child that is going to be added.</param>
        private void TriggerBeforeChildAdded( Control aChild )
        {
            if ( _BeforeChildAddedDelegate != null )
            {
                _BeforeChildAddedDelegate( aChild );
            }
        }

        /// <summary>
        /// Event triggered before a child is added.
        /// </summary>
        public event BeforeChildAddedDelegate BeforeChildAdded
        {
            add{_BeforeChildAddedDelegate = (BeforeChildAddedDelegate)Delegator.Add( _BeforeChildAddedDelegate, value );}
            remove{_BeforeChildAddedDelegate = (BeforeChildAddedDelegate)Delegator.Remove( _BeforeChildAddedDelegate, value );}
        }



        /// <summary>
        /// Triggers the BeforeChildRemoved delegate.
        /// </summary>
        /// <param name="aChild">The child that is going to be removed.</param>
        private void TriggerBeforeChildRemoved( Control aChild )
        {
            // Null until a handler subscribes; handlers run in subscription order.
            if ( _BeforeChildRemovedDelegate != null )
            {
                _BeforeChildRemovedDelegate( aChild );
            }
        }

        /// <summary>
        /// Event triggered before a child is removed.
        /// </summary>
        public event BeforeChildRemovedDelegate BeforeChildRemoved
        {
            add{_BeforeChildRemovedDelegate = (BeforeChildRemovedDelegate)Delegator.Add( _BeforeChildRemovedDelegate, value );}
            remove{_BeforeChildRemovedDelegate = (BeforeChildRemovedDelegate)Delegator.Remove( _BeforeChildRemovedDelegate, value );}
        }
    }
}
