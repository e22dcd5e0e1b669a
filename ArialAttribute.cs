using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Arial.
	/// </summary>
	public class ArialAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Arial typeface.
		/// </summary>
		public ArialAttribute()
		{
		}
	}
}
