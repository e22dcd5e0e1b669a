using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for LucidaConsole.
	/// </summary>
	public class LucidaConsoleAttribute : System.Attribute
	{
		/// <summary>
		/// Marks a sample as using the Lucida Console typeface.
		/// </summary>
		public LucidaConsoleAttribute()
		{
		}
	}
}
