using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for LucidaSansUnicode.
	/// </summary>
	public class LucidaSansUnicodeAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Lucida Sans Unicode typeface.
		/// </summary>
		public LucidaSansUnicodeAttribute()
		{
		}
	}
}
