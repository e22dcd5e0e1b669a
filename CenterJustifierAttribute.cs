using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for setting manual markups for centered text.
	/// </summary>
	public class CenterJustifierAttribute : Attribute
	{
		#region Constructors and Destructors

		/// <summary>
		/// The attribute has no fields, so tagging a member is its only effect.
		/// </summary>
		public CenterJustifierAttribute()
		{
		}

		#endregion
	}
}
