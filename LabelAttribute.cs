/*
 * Empty attribute class; it carries no data and has no behaviour.
 */
using System;

namespace melriNo
{
	public class LabelAttribute : System.Attribute
	{
		public LabelAttribute()
		{
		}
	}
}
