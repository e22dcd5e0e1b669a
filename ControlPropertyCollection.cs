/*
 * Holds at most one ControlProperty per exact runtime type and finds them by that type. Add and
 * Remove throw on null and check presence by type before touching the list; lookups by type return
 * null when nothing matches.
 */
using System;
using System.Collections;

namespace melriNo
{
	public class ControlPropertyCollection : CollectionBase
	{
		public void Add(ControlProperty aControlProperty)
		{
			if (aControlProperty == null)
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): aControlProperty is null"));
			}
			
			// Duplicates are judged by type, so a second, different instance of a property type
			// already present is still rejected.
			if (this.IndexOf(aControlProperty.GetType()) != -1)
			{
				throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} is already in the collection", aControlProperty.GetType().Name));
			}

			this.InnerList.Add(aControlProperty);
		}

		public void Remove(ControlProperty aControlProperty)
		{
			if (aControlProperty == null)
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): aControlProperty is null"));
			}

			if (this.IndexOf(aControlProperty.GetType()) == -1)
			{
				throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in the collection", aControlProperty.GetType().Name));
			}

			this.InnerList.Remove(aControlProperty);
		}

		public ControlProperty Find(Type aPropertyType)
		{
			int aIndex = IndexOf(aPropertyType);

			if (aIndex != -1)
			{
				return (ControlProperty)(this.InnerList[aIndex]);
			}

			return null;
		}

		/// <summary>
		/// Linear scan that stops at the first exact type match, returning -1 when there is none; a
		/// subclass instance does not match a query for its base type.
		/// </summary>
		public int IndexOf(Type aPropertyType)
		{
			int aIndex = -1;
			int aPos = 0;

			while (aPos < this.InnerList.Count && aIndex == -1)
			{
				ControlProperty aCP = (ControlProperty)(this.InnerList[aPos]);

				if (aCP.GetType() == aPropertyType)
				{
					aIndex = aPos;
				}
				else
				{
					aPos++;
				}
			}

			return aIndex;
		}

		/// <summary>
		/// Throws if the index is out of range, unlike the type indexer, which returns null.
		/// </summary>
		public ControlProperty this[int aIndex]
		{
			get
			{
				return (ControlProperty)this.InnerList[aIndex];
			}
		}

		public ControlProperty this[Type aPropertyType]
		{
			get
			{
				return Find(aPropertyType);
			}
		}
	}
}
