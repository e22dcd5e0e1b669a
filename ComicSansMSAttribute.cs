using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for ComicSansMS.
	/// </summary>
	public class ComicSansMSAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Comic Sans MS typeface.
		/// </summary>
		public ComicSansMSAttribute()
		{
		}
	}
}
