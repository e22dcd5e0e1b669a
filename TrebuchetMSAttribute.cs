using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for TrebuchetMS.
	/// </summary>
	public class TrebuchetMSAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Trebuchet MS typeface.
		/// </summary>
		public TrebuchetMSAttribute()
		{
		}
	}
}
