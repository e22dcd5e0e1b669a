using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up eleven-point font values.
	/// </summary>
	public class ElevenPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public ElevenPointAttribute()
		{								  
		}
	}
}
