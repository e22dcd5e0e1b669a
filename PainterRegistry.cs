using System;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Registry for control/painter pairs. This class is static: all methods
	/// and variables are static. Call PainterRegistry.Register() in the
	/// application constructor to register your control/delegate pairs.
	/// </summary>
	public sealed class PainterRegistry
	{
		#region Subordinate Classes

		/// <summary>
		/// A class to hold Control/Painter pairs and create painters on demand.
		/// </summary>
		private class PainterRegistration
		{
			/// <summary>
			/// Each registration maps one control type to one painter type. The painter instance is
			/// created on first use and then shared by every lookup that resolves here.
			/// </summary>
			private Type _ControlType;
			private Type _PainterType;
			private Painter _Painter;

			public PainterRegistration(Type aControlType, Type aPainterType)
			{
				_ControlType = aControlType;
				_PainterType = aPainterType;
			}


			public Type ControlType
			{
				get { return _ControlType; }
			}

			public Type PainterType
			{
				get { return _PainterType; }
			}

			public Painter Painter
			{
				get
				{
					if (_Painter == null)
					{
						// The painter type needs a public parameterless constructor. A Register
						// call for the same control type builds a new registration, so a new
						// painter instance is created for it.
						_Painter = (Painter) Activator.CreateInstance(_PainterType);
					}
					return _Painter;
				}
			}
		}

		/// <summary>
		/// Private collection class to hold registered Control/Painter pairs.
		/// </summary>
		private class PainterRegistrationCollection : System.Collections.CollectionBase
		{
			/// <summary>
			/// Add a registration to the collection.
			/// </summary>
			public void Add(PainterRegistration aPainterRegistration)
			{
				InnerList.Add(aPainterRegistration);
			}

			/// <summary>
			/// Remove a registration from the collection.
			/// </summary>
			public void Remove(PainterRegistration aPainterRegistration)
			{
				InnerList.Remove(aPainterRegistration);
			}

			/// <summary>
			/// Find the exact registration of the passed control type
			/// and painter type. If not found, -1 is returned; registrations
			/// of ancestor control types are not considered.
			/// </summary>
			public int IndexOf(Type aControlType, Type aPainterType)
			{
				// Both types must match exactly. A pair registered under an ancestor control type
				// is never found here, so UnRegister cannot remove it through a descendant.
				PainterRegistration aFoundRegistration = null;

				PainterRegistration aTestRegistration;

				int aIndex = 0;
				while(aFoundRegistration == null && aIndex < Count)
				{
					aTestRegistration = this[aIndex];
					if (aTestRegistration.ControlType == aControlType
						&& aTestRegistration.PainterType == aPainterType)
					{
						aFoundRegistration = aTestRegistration;
					}
					else
					{
						aIndex++;
					}
				}

				if (aFoundRegistration != null)
				{
					return aIndex;
				}
				else
				{
					return -1;
				}
			}

			/// <summary>
			/// Returns an exact index match for the control registered in
			/// this collection. If an exact match is not found but a 
			/// control in the collection is an ancestor of the passed control,
			/// the index of the more highly-derived ancestor is returned.
			/// </summary>
			public int IndexOf(Type aControlType)
			{
				// An exact match wins even if a better ancestor was seen earlier in the list.
				// Without an exact match, the most derived registered ancestor is used. Example:
				// with Control and ButtonBase registered, a Button resolves to ButtonBase.
				PainterRegistration aFoundRegistration = null;
				int aFoundBaseRegistrationIndex = -1;

				PainterRegistration aTestRegistration;

				//
				// Find an exact match
				//
				int aIndex = 0;
				while(aFoundRegistration == null && aIndex < Count)
				{
					aTestRegistration = this[aIndex];
					if (aTestRegistration.ControlType == aControlType)
					{
						aFoundRegistration = aTestRegistration;
					}
					else
					{
						// An ancestor replaces the current candidate only if it derives from that
						// candidate. Two unrelated ancestors keep whichever was found first.
						if (aControlType.IsSubclassOf(aTestRegistration.ControlType)
							&& (aFoundBaseRegistrationIndex == -1
								|| aTestRegistration.ControlType.IsSubclassOf(this[aFoundBaseRegistrationIndex].ControlType)))
						{
							aFoundBaseRegistrationIndex = aIndex;
						}
						aIndex++;
					}
				}

				if (aFoundRegistration == null && aFoundBaseRegistrationIndex != -1)
				{
					aFoundRegistration = this[aFoundBaseRegistrationIndex];
					// The loop ran to Count without an exact hit, so aIndex must be pointed back
					// at the ancestor.
					aIndex = aFoundBaseRegistrationIndex;
				}

				if (aFoundRegistration != null)
				{
					return aIndex;
				}
				else
				{
					return -1;
				}
			}

			/// <summary>
			/// Insures an exact match and throws no exceptions.
			/// </summary>
			public int IndexOfExactControl(Type aControlType)
			{
				// Ancestors are ignored here, so Register replaces only a pair for this exact
				// control type.
				PainterRegistration aFoundRegistration = null;

				int aIndex = 0;
				while(aFoundRegistration == null && aIndex < Count)
				{
					PainterRegistration aTestRegistration = this[aIndex];
					if (aTestRegistration.ControlType == aControlType)
					{
						aFoundRegistration = aTestRegistration;
					}
					else
					{
						aIndex++;
					}
				}

				if (aFoundRegistration != null)
				{
					return aIndex;
				}
				else
				{
					return -1;
				}
			}

			/// <summary>
			/// Accessor for list indexer
			/// </summary>
			public PainterRegistration this[int aIndex]
			{
				get
				{
					return (PainterRegistration) InnerList[aIndex];
				}
			}

			/// <summary>
			/// Accessor for the registration of the passed control type
			/// or of its registered ancestor.
			/// </summary>
			public PainterRegistration this[Type aControlType]
			{
				get
				{
					// Returns null when neither the type nor any ancestor is registered.
					int aIndex = IndexOf(aControlType);

					if (aIndex != -1)
					{
						return this[aIndex];
					}
					else
					{
						return null;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Shared by the whole process; nothing here synchronises access.
		/// </summary>
		private static PainterRegistrationCollection _Registrations;

		#region Constructors

		// Prevent instantiation
		private PainterRegistry()
		{
		}

		static PainterRegistry()
		{
			_Registrations = new PainterRegistrationCollection();
		}

		#endregion

		/// <summary>
		/// Get the painter type that is registered for the passed type of control.
		/// If control type is not found, null is returned.
		/// </summary>
		public static Type GetPainterType(Type aControlType)
		{
			PainterRegistration aPainterRegistration = _Registrations[aControlType];

			if (aPainterRegistration != null)
			{
				return aPainterRegistration.PainterType;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Register the passed control type with the passed painter type. If a
		/// control/painter pair is already registered for the passed control type,
		/// the old pair is replaced.
		/// </summary>
		public static void Register(Type aControlType, Type aPainterType)
		{
			// Both types are checked before the list is touched, so a failed call leaves the
			// registry unchanged.
			if (aControlType == null)
			{
				throw new Exception(typeof(PainterRegistry).FullName + ".Register: aControlType is null.");
			}

			if (aPainterType == null)
			{
				throw new Exception(typeof(PainterRegistry).FullName + ".Register: aPainterType is null.");
			}

			// If an exact control match already exists, clobber it
			int aExistingPainterRegistrationIndex
				= _Registrations.IndexOfExactControl(aControlType);
			if (aExistingPainterRegistrationIndex != -1)
			{
				// The old registration and its cached painter are dropped. The replacement is
				// appended at the end of the list.
				_Registrations.RemoveAt(aExistingPainterRegistrationIndex);
			}

			PainterRegistration aPainterRegistration
				= new PainterRegistration(aControlType, aPainterType);

			_Registrations.Add(aPainterRegistration);
		}

		/// <summary>
		/// UnRegister the passed control type with the passed painter type. If no
		/// control/painter pair is registered for the passed control/painter pair,
		/// an exception is thrown.
		/// </summary>
		public static void UnRegister(Type aControlType, Type aPainterType)
		{
			if (aControlType == null)
			{
				throw new Exception(typeof(PainterRegistry).FullName
					+ ".UnRegister: aControlType is null");
			}

			if (aPainterType == null)
			{
				throw new Exception(typeof(PainterRegistry).FullName
					+ ".UnRegister: aPainterType is null");
			}

			// Both types must match, so passing the wrong painter type throws even when the
			// control type is registered.
			int aIndex = _Registrations.IndexOf(aControlType, aPainterType);
			
			if (aIndex == -1)
			{
				throw new Exception(typeof(PainterRegistry).FullName
					+ string.Format(".UnRegister: Painter cannot be found: {0}", aPainterType.Name));
			}
			else
			{
				_Registrations.RemoveAt(aIndex);
			}
		}

		/// <summary>
		/// Look through the list to see if the passed control
		/// has a registered painter. If so, return the associated
		/// painter. Otherwise, throw an exception.
		/// </summary>
		public static Painter CreatePainter(Control aControl)
		{
			// A control whose type has no registration and no registered ancestor makes this
			// throw. This method never returns null.
			PainterRegistration aPainterRegistration
				= _Registrations[aControl.GetType()];

			if (aPainterRegistration == null)
			{
				throw new Exception(typeof(PainterRegistry).FullName
					+ string.Format(".CreatePainter(): No painter registered for {0}", aControl.GetType().Name));
			}

			// The same painter instance is returned for every control that resolves to this
			// registration.
			return aPainterRegistration.Painter;
		}
	}
}
