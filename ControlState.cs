using System;

namespace melriNo
{
    /// <summary>
    /// Collection of control properties, defining the state of a control object.
    /// </summary>
	public class ControlState
	{
        private Control _Control;
        private ControlStateChangedDelegate _ChangedDelegate;
        private ControlPropertyCollection _Properties;

        /// <summary>
        /// The property collection starts empty; owners add their properties after construction.
        /// </summary>
        public ControlState( Control aControl )
        {
            _Control = aControl;
            _Properties = new ControlPropertyCollection();
        }


        /// <summary>
        /// Copies the state of a source control state to self
        /// </summary>
        /// <param name="aSource">The source state object.</param>
        public void Copy( ControlState aSource )
        {
            // Pairs properties by index, so the source must have at least as many properties,
            // registered in the same order and of matching types, or the indexer throws.
            for ( int t = 0; t < _Properties.Count; t++ )
            {
                _Properties[t].Copy( aSource._Properties[t] );
            }
        }


        /// <summary>
        /// Adds a property to the collection.
        /// </summary>
        /// <param name="aProperty"></param>
        public void Add( ControlProperty aProperty )
        {
            _Properties.Add( aProperty );
        }

        /// <summary>
        /// Removes a property from the collection.
        /// </summary>
        /// <param name="aProperty"></param>
        public void Remove( ControlProperty aProperty )
        {
            _Properties.Remove( aProperty );
        }


        /// <summary>
        /// The owning control.
        /// </summary>
        public Control Control
        {
            get{return _Control;}
        }


        /// <summary>
        /// Indexer into the property collection, using a type property key.
        /// </summary>
        public ControlProperty this[ System.Type aPropertyType ]
        {
            // Looked up by property type, so each property type is expected once per state.
            get{return _Properties[aPropertyType];}
        }


        /// <summary>
        /// Triggers the changed event, notifying interested observers of state changes.
        /// </summary>
        public void TriggerChanged()
        {
            if ( _ChangedDelegate != null )
            {
                // Passes the owning control, not this state, to observers.
                _ChangedDelegate( _Control );
            }
        }


        /// <summary>
        /// Events triggered after a change to the state occurs.
        /// </summary>
        public event ControlStateChangedDelegate Changed
        {
            add{_ChangedDelegate = (ControlStateChangedDelegate)Delegator.Add( _ChangedDelegate, value );}
            remove{_ChangedDelegate = (ControlStateChangedDelegate)Delegator.Remove( _ChangedDelegate, value );}
        }
    }
}
