using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up Seven-point font values.
	/// </summary>
	public class SevenPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public SevenPointAttribute()
		{								  
		}
	}
}
