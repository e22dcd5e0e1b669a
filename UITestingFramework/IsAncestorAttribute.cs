using System;

namespace UITestingFramework
{
	/// <summary>
	/// Marks a case class that only serves as an ancestor of cases and holds no test itself. It is
	/// not inherited, so a class derived from a marked one is a case.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class IsAncestorAttribute : Attribute
	{
		public IsAncestorAttribute()
		{
		}
	}
}
