using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Property.
	/// </summary>
	public class PropertyAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a member as a property note; the attribute carries no data.
		/// </summary>
		public PropertyAttribute()
		{
		}
	}
}
