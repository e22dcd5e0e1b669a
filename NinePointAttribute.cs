using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up Nine-point font values.
	/// </summary>
	public class NinePointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public NinePointAttribute()
		{								  
		}
	}
}
