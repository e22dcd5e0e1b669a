using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Italic.
	/// </summary>
	public class ItalicAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using italic text.
		/// </summary>
		public ItalicAttribute()
		{
		}
	}
}
