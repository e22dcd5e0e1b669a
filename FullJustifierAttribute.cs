using System;

namespace melriNo
{
	/// <summary>
	/// Mechanism for setting manual markups for full justified text.
	/// </summary>
	public class FullJustifierAttribute : Attribute
	{
		#region Constructors and Destructors

		/// <summary>
		/// The attribute has no fields, so tagging a member is its only effect.
		/// </summary>
		public FullJustifierAttribute()
		{
		}

		#endregion
	}
}
