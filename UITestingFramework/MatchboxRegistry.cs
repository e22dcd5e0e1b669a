using System;
using System.Collections;

namespace UITestingFramework
{
	/// <summary>
	/// Which match stick compares the states that implement an interface, in registration order.
	/// </summary>
	public class MatchboxRegistry
	{
		private static ArrayList _InterfaceTypes = new ArrayList();
		private static ArrayList _MatchStickTypes = new ArrayList();

		private MatchboxRegistry()
		{
		}

		/// <summary>
		/// A pair that is already registered is not added twice.
		/// </summary>
		public static void Register(Type aInterfaceType, Type aMatchStickType)
		{
			for (int i = 0; i < _InterfaceTypes.Count; i++)
			{
				if ((Type)_InterfaceTypes[i] == aInterfaceType && (Type)_MatchStickTypes[i] == aMatchStickType)
				{
					return;
				}
			}
			_InterfaceTypes.Add(aInterfaceType);
			_MatchStickTypes.Add(aMatchStickType);
		}

		/// <summary>
		/// New match sticks for every registered interface that aState implements.
		/// </summary>
		public static MatchStick[] CreateMatchSticks(object aState)
		{
			ArrayList rMatchSticks = new ArrayList();
			for (int i = 0; i < _InterfaceTypes.Count; i++)
			{
				if (((Type)_InterfaceTypes[i]).IsInstanceOfType(aState))
				{
					rMatchSticks.Add(Activator.CreateInstance((Type)_MatchStickTypes[i]));
				}
			}
			return (MatchStick[])rMatchSticks.ToArray(typeof(MatchStick));
		}
	}
}
