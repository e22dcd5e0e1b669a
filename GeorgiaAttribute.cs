using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Georgia.
	/// </summary>
	public class GeorgiaAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Georgia typeface.
		/// </summary>
		public GeorgiaAttribute()
		{
		}
	}
}
