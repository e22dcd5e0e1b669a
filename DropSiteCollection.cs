using System;
using System.Collections;

namespace melriNo
{
    /// <summary>
    /// Summary description for DropSiteCollection.
    /// </summary>
	public class DropSiteCollection : System.Collections.CollectionBase
	{
        /// <summary>
        /// Adds a dropsite to the collection.
        /// </summary>
        /// <param name="aDropSite">The DropSite to be added to the collection.</param>
        /// <exception cref="Exception">DropSite of the same type already in the collection.</exception>
        public void Add( DropSite aDropSite )
        {
            // Null is rejected so the search can read Control on every site.
            if ( aDropSite == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): aDropSite is null" ) );
            }

            // Duplicates are by reference; several sites may share one control, and lookups return
            // the first.
            if ( List.Contains( aDropSite ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): {0} is already in the collection", aDropSite.GetType().Name ) );
            }

            List.Add( aDropSite );
        }


        /// <summary>
        /// Removes a dropsite from the collection.
        /// </summary>
        /// <param name="aDropSite">The DropSite to remove.</param>
        /// <exception cref="Exception">Thrown when the DropSite is not in the collection.</exception>
        public void Remove( DropSite aDropSite )
        {
            if ( aDropSite == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): aDropSite is null" ) );
            }

            if ( !List.Contains( aDropSite ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): {0} not in the collection", aDropSite.GetType().Name ) );
            }

            List.Remove( aDropSite );
        }


        public DropSite Find( Control aControl )
        {
            // Returns null rather than throwing when no site matches.
            int index = IndexOf( aControl );
            if ( index != -1 )
            {
                return this[index];
            }
            else
            {
                return null;
            }
        }

        public int IndexOf( Control aControl )
        {
            int index = -1;

            // Linear scan by control reference in registration order.
            int t = 0;
            while ( index == -1 && t < Count )
            {
                DropSite dropSite = this[t];
                if ( dropSite.Control == aControl )
                {
                    index = t;
                }
                else
                {
                    t++;
                }
            }

            return index;
        }

        /// <summary>
        /// Indexer into the collection.
        /// </summary>
        public DropSite this[ int aIndex ]
        {
            get{return (DropSite)List[aIndex];}
        }

        /// <summary>
        /// Indexer into the collection.
        /// </summary>
        /// <param name="aControl">The </param>
        public DropSite this[ Control aControl ]
        {
            get{return Find( aControl );}
        }
    }
}
