using System.Collections;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// This object holds a collection of snap shots
	/// for DragBlaster.
	/// </summary>
	public class SnapShotCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Duplicates are not checked. Lookups by control return the first snapshot for that
		/// control.
		/// </summary>
		public void Add(SnapShot aSnapShot)
		{
			InnerList.Add(aSnapShot);
		}

		public void Remove(SnapShot aSnapShot)
		{
			InnerList.Remove(aSnapShot);
		}

		public void Remove(Control aControl)
		{
			// Only the first snapshot for the control is removed.
			SnapShot aSnapShot = Find(aControl);
			if (aSnapShot != null)
			{
				Remove(aSnapShot);
			}
		}

		/// <summary>
		/// Return the zero-based index of the snap shot
		/// that has the same control as the argument, or -1,
		/// if none found.
		/// </summary>
		public int IndexOf(Control aControl)
		{
			int aIndex = -1;

			int i = 0;
			// Controls are compared by reference, and the first match wins.
			while (aIndex == -1 && i < Count)
			{
				SnapShot aSnapShot = this[i];
				if (aSnapShot.Control == aControl)
				{
					aIndex = i;
				}
				else
				{
					i++;
				}
			}

			return aIndex;
		}

		/// <summary>
		/// Find the snapshot that has the same
		/// control as the passed control; else null.
		/// </summary>
		public SnapShot Find(Control aControl)
		{
			int aIndex = IndexOf(aControl);
			if (aIndex != -1)
			{
				return this[aIndex];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Return true if the passed control
		/// has a snapshot in this collection.
		/// </summary>
		public bool Contains(Control aControl)
		{
			return !(Find(aControl) == null);
		}

		/// <summary>
		/// Return a new wrapper for all contained snapshots.
		/// </summary>
		public SnapShotCollection Clone()
		{
			// The new list shares the same SnapShot objects. Changing one, such as Valid, shows in
			// both lists.
			SnapShotCollection aSnapShotCollection = new SnapShotCollection();

			//
			// Wrapper new collection
			//
			foreach (SnapShot aSnapShot in this)
			{
				aSnapShotCollection.Add(aSnapShot);
			}

			return aSnapShotCollection;
		}

		/// <summary>
		/// Indexer accessor.
		/// </summary>
		public SnapShot this[int aIndex]
		{
			get
			{
				return  (SnapShot) InnerList[aIndex];
			}
		}

		/// <summary>
		/// Return the snap shot for the passed control;
		/// else null if not found.
		/// </summary>
		public SnapShot this[Control aControl]
		{
			get
			{
				SnapShot aSnapShot = Find(aControl);
				if (aSnapShot != null)
				{
					return aSnapShot;
				}
				else
				{
					return null;
				}			
			}
		}


	}
}
