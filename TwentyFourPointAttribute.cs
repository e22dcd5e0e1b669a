using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up Twenty Four-point font values.
	/// </summary>
	public class TwentyFourPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public TwentyFourPointAttribute()
		{								  
		}
	}
}
