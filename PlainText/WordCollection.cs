/*
 * Ordered list of a line's words; adding an instance already present, or removing an absent one,
 * throws.
 */
using System;
using System.Collections;

namespace melriNo.PlainText
{
	public class WordCollection :
		CollectionBase
	{
		public void Add(Word aWord)
		{
			// Contains uses Equals, which Word does not override, so two distinct words with the
			// same characters are both allowed.
			if(InnerList.Contains(aWord))
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Add(): {0} already in collection.",
					aWord.GetType().Name));

			InnerList.Add(aWord);
		}

		public void Remove(Word aWord)
		{
			if(!InnerList.Contains(aWord))
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Remove(): {0} not in collection.",
					aWord.GetType().Name));

			InnerList.Remove(aWord);
		}

		public Word this[int aIndex]
		{
			get
			{
				return (Word)InnerList[aIndex];
			}
		}
	}
}
