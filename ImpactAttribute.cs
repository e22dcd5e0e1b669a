using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Impact.
	/// </summary>
	public class ImpactAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Impact typeface.
		/// </summary>
		public ImpactAttribute()
		{
		}
	}
}
