using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Regular.
	/// </summary>
	public class RegularAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the regular style.
		/// </summary>
		public RegularAttribute()
		{
		}
	}
}
