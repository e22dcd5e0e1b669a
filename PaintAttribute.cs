/*
 * Empty marker attribute; applying it is its only information.
 */
using System;
using System.Runtime;

namespace melriNo
{
	public class PaintAttribute : Attribute
	{
		public PaintAttribute()
		{
		}
	}
}
