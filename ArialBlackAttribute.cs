using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for ArialBlack.
	/// </summary>
	public class ArialBlackAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Arial Black typeface.
		/// </summary>
		public ArialBlackAttribute()
		{
		}
	}
}
