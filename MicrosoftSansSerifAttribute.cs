using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for MicrosoftSansSerif.
	/// </summary>
	public class MicrosoftSansSerifAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Microsoft Sans Serif typeface.
		/// </summary>
		public MicrosoftSansSerifAttribute()
		{
		}
	}
}
