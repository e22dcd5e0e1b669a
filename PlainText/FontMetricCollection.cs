/*
 * List of FontMetric entries, searched by font equivalence through FontMatches rather than by
 * reference.
 */
using System;
using System.Collections;
using System.Drawing;

namespace melriNo.PlainText
{
	public class FontMetricCollection :
		CollectionBase
	{
		/// <summary>
		/// The duplicate check compares instances, so a second metric for an equivalent font is
		/// still accepted; FontMetrics avoids that by looking the font up before adding.
		/// </summary>
		public void Add(FontMetric aFontMetric)
		{
			int index = InnerList.IndexOf(aFontMetric);
			if(index != -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
						".Add(): {0} already in collection.",
						aFontMetric.GetType().Name));

			InnerList.Add(aFontMetric);
		}

		/// <summary>
		/// Returns the index of the first entry whose FontMatches accepts aFont, or -1 when none
		/// does.
		/// </summary>
		public int IndexOf(Font aFont)
		{
			int returnIndex = -1;
			int idx = 0;

			while(returnIndex == -1 && idx < this.Count)
			{
				FontMetric fontMetric = this[idx];
				if(fontMetric.FontMatches(aFont))
					returnIndex = idx;
				else
					idx++;
			}

			return (returnIndex);
		}

		public FontMetric Find(Font aFont)
		{
			int index = IndexOf(aFont);

			if(index != -1)
				return (this[index]);

			return null;
		}

		/// <summary>
		/// Throws when this exact instance is not in the list.
		/// </summary>
		public void Remove(FontMetric aFontMetric)
		{
			int index = InnerList.IndexOf(aFontMetric);
			if(index == -1)
				throw new Exception(
					this.GetType().FullName +
					string.Format(
					".Remove(): {0} not in collection.",
					aFontMetric.GetType().Name));

			InnerList.RemoveAt(index);
		}

		public FontMetric this[int aIndex]
		{
			get
			{
				return (FontMetric)InnerList[aIndex];
			}
		}

		/// <summary>
		/// Null when no stored metric matches aFont.
		/// </summary>
		public FontMetric this[Font aFont]
		{
			get
			{
				return (Find(aFont));
			}
		}
	}
}
