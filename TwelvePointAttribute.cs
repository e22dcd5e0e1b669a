using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up Twelve-point font values.
	/// </summary>
	public class TwelvePointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public TwelvePointAttribute()
		{								  
		}
	}
}
