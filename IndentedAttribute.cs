/*
 * Empty attribute class with no members beyond its constructor.
 */
using System;

namespace melriNo
{
	public class IndentedAttribute : System.Attribute
	{
		public IndentedAttribute()
		{
		}
	}
}
