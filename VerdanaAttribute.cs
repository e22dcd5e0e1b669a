using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Verdana.
	/// </summary>
	public class VerdanaAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Verdana typeface.
		/// </summary>
		public VerdanaAttribute()
		{
		}
	}
}
