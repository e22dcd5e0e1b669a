using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for manually marking up eight-point font values.
	/// </summary>
	public class EightPointAttribute : Attribute
	{
		/// <summary>
		/// The attribute carries no data; its presence alone marks the size.
		/// </summary>
		public EightPointAttribute()
		{
		}
	}
}
