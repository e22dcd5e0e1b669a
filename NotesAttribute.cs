/*
 * Empty attribute class; it carries no data and has no behaviour.
 */
using System;

namespace melriNo
{
	public class NotesAttribute : System.Attribute
	{
		public NotesAttribute()
		{
		}
	}
}
