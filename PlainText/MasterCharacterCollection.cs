/*
 * Per-font list of MasterCharacter entries found by character value, filled as
 * TextRuler.MeasureCharacter meets each new character.
 */
using System;
using System.Collections;

namespace melriNo.PlainText
{
	public class MasterCharacterCollection :
		CollectionBase
	{
		public void Add(MasterCharacter aMasterCharacter)
		{
			// Checks the instance, not the character, so one entry per character holds only
			// because callers look up first, as MeasureCharacter does.
			if(InnerList.IndexOf(aMasterCharacter) != -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Add(): {0} already in collection.",
					aMasterCharacter.ToString()));

			InnerList.Add(aMasterCharacter);
		}

		/// <summary>
		/// Linear scan that returns the first index with that character, or -1, also for an empty
		/// list.
		/// </summary>
		public int IndexOf(char aChar)
		{
			int returnIndex = -1;
			int idx = 0;

			while(returnIndex == -1 && idx < this.Count)
			{
				MasterCharacter masterCharacter = this[idx];
				if(masterCharacter.Char == aChar)
					returnIndex = idx;
				else
					idx++;
			}

			return (returnIndex);
		}

		public MasterCharacter Find(char aChar)
		{
			int index = IndexOf(aChar);

			if(index != -1)
				return (this[index]);

			return null;
		}

		/// <summary>
		/// Removal is by reference and throws when the instance is absent.
		/// </summary>
		public void Remove(MasterCharacter aMasterCharacter)
		{
			int index = InnerList.IndexOf(aMasterCharacter);
			if(index == -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Remove(): {0} not in collection.",
					aMasterCharacter.ToString()));

			InnerList.RemoveAt(index);
		}

		public MasterCharacter this[int aIndex]
		{
			get
			{
				return (MasterCharacter)InnerList[aIndex];
			}
		}

		/// <summary>
		/// Null on a miss, which tells MeasureCharacter to measure the glyph and add it.
		/// </summary>
		public MasterCharacter this[char aChar]
		{
			get
			{
				return (Find(aChar));
			}
		}
	}
}
