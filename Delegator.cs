/*
 * Adds and removes event handlers as Delegate.Combine and Delegate.Remove do, but throws when
 * adding a handler that is already subscribed or removing one that is not.
 */
using System;

namespace melriNo
{
	public sealed class Delegator
	{
		private Delegator()
		{
			return;
		}

		public static Delegate Add(Delegate aEventDelegate, Delegate aNewDelegate)
		{
			// Membership uses delegate equality, so a newly created delegate for the same target
			// and method counts as present; the message names the target's type, or the declaring
			// type for a static method.
			if (aEventDelegate != null)
			{
				System.Delegate[] aCurrent = aEventDelegate.GetInvocationList();

				int aDelegateIndex = Array.IndexOf(aCurrent, aNewDelegate);
				if (aDelegateIndex != -1)
				{
					throw new Exception(	typeof(Delegator).FullName + 
						String.Format(".Add(): {0} already in delegate list.", 
						(aNewDelegate.Target != null ? aNewDelegate.Target.GetType() : aNewDelegate.Method.DeclaringType).Name)); 
				}
			}

			return System.Delegate.Combine(aEventDelegate, aNewDelegate);
		}

		public static Delegate Remove(Delegate aEventDelegate, Delegate aNewDelegate)
		{
			// When the list is null nothing is checked, and Delegate.Remove returns null without
			// throwing.
			if (aEventDelegate != null)
			{
				System.Delegate[] aCurrent = aEventDelegate.GetInvocationList();

				int aDelegateIndex = Array.IndexOf(aCurrent, aNewDelegate);
				if (aDelegateIndex == -1)
				{
					throw new Exception(	typeof(Delegator).FullName + 
						String.Format(".Remove(): {0} not in delegate list.", 
						(aNewDelegate.Target != null ? aNewDelegate.Target.GetType() : aNewDelegate.Method.DeclaringType).Name)); 
				}
			}

			return System.Delegate.Remove(aEventDelegate, aNewDelegate);
		}
	}
}
