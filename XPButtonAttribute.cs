/*
 * An attribute with no members, carrying meaning only by its presence.
 */
using System;

namespace melriNo
{
	public class XPButtonAttribute : System.Attribute
	{
		public XPButtonAttribute()
		{
		}
	}
}
