/*
 * Per-glyph cache of KerningPair entries keyed by the following character, searched linearly.
 */
using System;
using System.Collections;

namespace melriNo.PlainText
{
	public class KerningPairCollection :
		CollectionBase
	{
		/// <summary>
		/// Checks the instance, not the character, so two pairs for one character are both accepted
		/// and IndexOf then finds the first.
		/// </summary>
		public void Add(KerningPair aKerningPair)
		{
			if(InnerList.IndexOf(aKerningPair) != -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Add(): {0} already in collection.",
					aKerningPair.ToString()));

			InnerList.Add(aKerningPair);
		}

		/// <summary>
		/// Returns the first index whose Char equals aChar, or -1, which Find turns into null.
		/// </summary>
		public int IndexOf(char aChar)
		{
			int returnIndex = -1;
			int idx = 0;

			while(returnIndex == -1 && idx < this.Count)
			{
				KerningPair kerningPair = this[idx];
				if(kerningPair.Char == aChar)
					returnIndex = idx;
				else
					idx++;
			}

			return (returnIndex);
		}

		public KerningPair Find(char aChar)
		{
			int index = IndexOf(aChar);

			if(index != -1)
				return (this[index]);

			return null;
		}

		/// <summary>
		/// Removal is by reference and throws when the instance is absent.
		/// </summary>
		public void Remove(KerningPair aKerningPair)
		{
			int index = InnerList.IndexOf(aKerningPair);
			if(index == -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Remove(): {0} not in collection.",
					aKerningPair.ToString()));

			InnerList.RemoveAt(index);
		}

		public KerningPair this[int aIndex]
		{
			get
			{
				return (KerningPair)InnerList[aIndex];
			}
		}

		/// <summary>
		/// Null on a miss; MeasureCharacterSpacing relies on that to decide whether to draw the
		/// pair.
		/// </summary>
		public KerningPair this[char aChar]
		{
			get
			{
				return (Find(aChar));
			}
		}
	}
}
