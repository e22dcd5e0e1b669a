using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for PalatinoLinotype.
	/// </summary>
	public class PalatinoLinotypeAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Palatino Linotype typeface.
		/// </summary>
		public PalatinoLinotypeAttribute()
		{
		}
	}
}
