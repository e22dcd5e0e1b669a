using System;

namespace melriNo
{
	/// <summary>
	/// Summary description for Bold.
	/// </summary>
	public class BoldAttribute : System.Attribute
	{
	}
}
