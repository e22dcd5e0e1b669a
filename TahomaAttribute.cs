using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Tahoma.
	/// </summary>
	public class TahomaAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Tahoma typeface.
		/// </summary>
		public TahomaAttribute()
		{
		}
	}
}
