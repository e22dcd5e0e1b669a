using System;
using System.Collections;

namespace melriNo
{
    /// <summary>
    /// Collection of Control objects.
    /// </summary>
	public class ControlCollection : System.Collections.CollectionBase
	{
        /// <summary>
        /// Adds a control to the collection.
        /// </summary>
        /// <param name="aControl">The Control to be added to the collection.</param>
        /// <exception cref="Exception">Control of the same type already in the collection.</exception>
        public void Add( Control aControl )
        {
            // Null is rejected here, so CollectionBase never stores a null control.
            if ( aControl == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): aControl is null" ) );
            }

            // Duplicates are checked by reference through Contains, so the same instance may
            // appear once only; two different controls of one type are allowed.
            if ( List.Contains( aControl ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): {0} is already in the collection", aControl.GetType().Name ) );
            }

            List.Add( aControl );
        }


        /// <summary>
        /// Inserts at the given index in the collection.
        /// </summary>
        /// <param name="aIndex">The index at which to place the control.</param>
        /// <param name="aControl">The control being added to the collection <seealso cref="Control" />.</param>
        /// <exception cref="Exception">If the given is already in the collection <seealso cref="Control" />.</exception>
        public void Insert( int aIndex, Control aControl )
        {
            if ( aControl == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Insert(): aControl is null" ) );
            }

            if ( List.Contains( aControl ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Insert(): {0} is already in the collection", aControl.GetType().Name ) );
            }

            // Out-of-range indexes throw from the underlying list.
            List.Insert( aIndex, aControl );
        }



        /// <summary>
        /// Removes a control from the collection.
        /// </summary>
        /// <param name="aControl">The control to remove.</param>
        /// <exception cref="Exception">Thrown when the control is not in the collection.</exception>
        public void Remove( Control aControl )
        {
            if ( aControl == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): aControl is null" ) );
            }

            // Removing an absent control throws rather than being ignored, so callers must pair
            // Add and Remove.
            if ( !List.Contains( aControl ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): {0} not in the collection", aControl.GetType().Name ) );
            }

            List.Remove( aControl );
        }


        /// <summary>
        /// Returns the index of the given control object.  -1 if the control is not found.
        /// </summary>
        /// <param name="aControl">The given control.</param>
        /// <returns>The index of the control in the collection.</returns>
        public int IndexOf( Control aControl )
        {
            // Returns -1 when the control is absent.
            return List.IndexOf( aControl );
        }

        /// <summary>
        /// Contains the given control object.
        /// </summary>
        /// <param name="aControl">The control whose location is being sought.</param>
        /// <returns>Whether or not the given control object is in the collection.</returns>
        public bool Contains( Control aControl )
        {
            return List.Contains( aControl );
        }

        /// <summary>
        /// Indexer into the collection.
        /// </summary>
        public Control this[ int aIndex ]
        {
            // The cast always succeeds because only Add and Insert put items into the list.
            get{return (Control)List[aIndex];}
        }
    }
}
