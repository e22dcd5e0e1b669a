using System;
using System.Collections;

namespace melriNo
{
    /// <summary>
    /// Summary description for DragBotCollection.
    /// </summary>
	public class DragBotCollection : System.Collections.CollectionBase
	{
        /// <summary>
        /// Adds a dragbot to the collection.
        /// </summary>
        /// <param name="aDragBot">The DragBot to be added to the collection.</param>
        /// <exception cref="Exception">DragBot of the same type already in the collection.</exception>
        public void Add( DragBot aDragBot )
        {
            // Null is rejected so the search by control can read Control on every item.
            if ( aDragBot == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): aDragBot is null" ) );
            }

            // Duplicates are by reference; two bots for the same control are allowed, and lookups
            // then return the first.
            if ( List.Contains( aDragBot ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Add(): {0} is already in the collection", aDragBot.GetType().Name ) );
            }

            List.Add( aDragBot );
        }


        /// <summary>
        /// Removes a dragbot from the collection.
        /// </summary>
        /// <param name="aDragBot">The DragBot to remove.</param>
        /// <exception cref="Exception">Thrown when the DragBot is not in the collection.</exception>
        public void Remove( DragBot aDragBot )
        {
            if ( aDragBot == null )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): aDragBot is null" ) );
            }

            // Removing an absent bot throws.
            if ( !List.Contains( aDragBot ) )
            {
                throw new Exception( this.GetType().FullName + string.Format(".Remove(): {0} not in the collection", aDragBot.GetType().Name ) );
            }

            List.Remove( aDragBot );
        }


        /// <summary>
        /// Looks up a drag bot by control.
        /// </summary>
        /// <param name="aControl">Control for which the bot is being sought.</param>
        /// <returns>The drag bot found; null if the bot for the control is not in the collection.</returns>
        public DragBot Find( Control aControl )
        {
            // Returns null rather than throwing when no bot matches.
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

        /// <summary>
        /// Returns the index of the bot for the given control.  -1 if the bot is not found.
        /// </summary>
        /// <param name="aControl">The control whose bot is being sought.</param>
        /// <returns>The index of the drag bot in the collection.</returns>
        public int IndexOf( Control aControl )
        {
            int index = -1;

            // Linear scan; stops at the first bot whose control is the same reference, for example
            // index 2 if items 0 and 1 belong to other controls.
            int t = 0;
            while ( index == -1 && t < Count )
            {
                DragBot dragBot = this[t];
                if ( dragBot.Control == aControl )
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
        public DragBot this[ int aIndex ]
        {
            get{return (DragBot)List[aIndex];}
        }

        /// <summary>
        /// Indexer into the collection.
        /// </summary>
        /// <param name="aControl">The </param>
        public DragBot this[ Control aControl ]
        {
            // Same as Find, so the indexer returns null for an unknown control.
            get{return Find( aControl );}
        }
    }
}
