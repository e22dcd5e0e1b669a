using System;
using System.Drawing;

namespace UITestingFramework
{
	/// <summary>
	/// Sampled colours in order. They are kept as ARGB values, so a colour read back from a saved
	/// state equals the sampled one.
	/// </summary>
	[Serializable]
	public class ColorCollection : System.Collections.CollectionBase
	{
		public void Add(Color aColor)
		{
			InnerList.Add(aColor.ToArgb());
		}

		public Color this[int aIndex]
		{
			get { return Color.FromArgb((int)InnerList[aIndex]); }
		}
	}
}
