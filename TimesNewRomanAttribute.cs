using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for TimesNewRoman.
	/// </summary>
	public class TimesNewRomanAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Times New Roman typeface.
		/// </summary>
		public TimesNewRomanAttribute()
		{
		}
	}
}
