using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for CourierNew.
	/// </summary>
	public class CourierNewAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Courier New typeface.
		/// </summary>
		public CourierNewAttribute()
		{
		}
	}
}
