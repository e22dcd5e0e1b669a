using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for setting manual markups for left justified text.
	/// </summary>
	public class LeftJustifierAttribute : Attribute
	{
		#region Constructors and Destructors

		/// <summary>
		/// The attribute has no fields, so tagging a member is its only effect.
		/// </summary>
		public LeftJustifierAttribute()
		{
		}

		#endregion
	}
}
