/*
 * Ordered list of the Character objects in one word, with lookup by character value.
 */
using System;
using System.Collections;

namespace melriNo.PlainText
{
	public class CharacterCollection :
		CollectionBase
	{
		public void Add(Character aCharacter)
		{
			InnerList.Add(aCharacter);
		}

		public Character Find(char aChar)
		{
			int index = IndexOf(aChar);

			if(index != -1)
				return (this[index]);

			return null;
		}

		/// <summary>
		/// Linear scan that returns the index of the first entry whose Char equals aChar, or -1
		/// when none does, which includes an empty list.
		/// </summary>
		public int IndexOf(char aChar)
		{
			int returnIndex = -1;
			int idx = 0;

			while(returnIndex == -1 && idx < this.Count)
			{
				Character character = this[idx];
				if(character.Char == aChar)
					returnIndex = idx;
				else
					idx++;
			}

			return (returnIndex);
		}

		public void Insert(
			int aIndex,
			Character aCharacter)
		{
			InnerList.Insert(aIndex,aCharacter);
		}

		/// <summary>
		/// Removal is by reference: if aCharacter is absent, IndexOf gives -1 and RemoveAt throws.
		/// </summary>
		public void Remove(Character aCharacter)
		{
			int index = InnerList.IndexOf(aCharacter);
			InnerList.RemoveAt(index);
		}

		public Character this[int aIndex]
		{
			get
			{
				return (Character)InnerList[aIndex];
			}
		}

		/// <summary>
		/// Returns null rather than throwing when no entry has that character.
		/// </summary>
		public Character this[char aChar]
		{
			get
			{
				return (Find(aChar));
			}
		}
	}
}
