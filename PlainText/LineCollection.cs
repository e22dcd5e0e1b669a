/*
 * Ordered list of the Line objects in a TextModel; adding an instance already present, or removing
 * an absent one, throws.
 */
using System;
using System.Collections;

namespace melriNo.PlainText
{
	public class LineCollection :
		CollectionBase
	{
		public void Add(Line aLine)
		{
			// Contains uses Equals, which Line does not override, so this is a reference check.
			if(InnerList.Contains(aLine))
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Add(): {0} already in collection.",
					aLine.GetType().Name));

			InnerList.Add(aLine);
		}

		public void Remove(Line aLine)
		{
			if(!InnerList.Contains(aLine))
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Remove(): {0} not in collection.",
					aLine.GetType().Name));

			InnerList.Remove(aLine);
		}

		public Line this[int aIndex]
		{
			get
			{
				return (Line)InnerList[aIndex];
			}
		}
	}
}
