using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up ten-point font values.
	/// </summary>
	public class TenPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public TenPointAttribute()
		{								  
		}
	}
}
