using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up Sixteen-point font values.
	/// </summary>
	public class SixteenPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public SixteenPointAttribute()
		{								  
		}
	}
}
