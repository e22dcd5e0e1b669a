/*
 * Base for one piece of a control's state: it can belong to a ControlState, announces edits
 * through BeforeChanged and AfterChanged, and passes every AfterChanged on to its owning state.
 * Most setters shown in subclasses wrap their store between TriggerBeforeChanged and
 * TriggerAfterChanged.
 */
namespace melriNo
{
	public class ControlProperty
	{
		private ControlState _ControlState;
		private ControlPropertyBeforeChangedDelegate _BeforeChangedDelegate;
		private ControlPropertyAfterChangedDelegate _AfterChangedDelegate;

		public ControlProperty()
		{
		}

		public virtual void Copy(ControlProperty aSource)
		{
		}

		/// <summary>
		/// Throws NullReferenceException while no ControlState is assigned.
		/// </summary>
		public Control Control
		{
			get
			{
				return _ControlState.Control;
			}
		}

		public ControlState ControlState
		{
			get
			{
				return _ControlState;
			}

			// Detaches from the previous state before attaching to the new one; assigning null
			// only detaches.
			set
			{
				if (_ControlState != null)
				{
					_ControlState.Remove(this);
				}

				_ControlState = value;

				if (_ControlState != null)
				{
					_ControlState.Add(this);
				}
			}
		}

		protected void TriggerBeforeChanged()
		{
			if (_BeforeChangedDelegate != null)
			{
				_BeforeChangedDelegate(this);
			}
		}

		public event ControlPropertyBeforeChangedDelegate BeforeChanged
		{
			add
			{
				_BeforeChangedDelegate = (ControlPropertyBeforeChangedDelegate)(Delegator.Add(_BeforeChangedDelegate, value));
			}

			remove
			{
				_BeforeChangedDelegate = (ControlPropertyBeforeChangedDelegate)(Delegator.Remove(_BeforeChangedDelegate, value));
			}
		}

		/// <summary>
		/// Local subscribers hear first, then the owning state, if any, through its TriggerChanged;
		/// BeforeChanged never reaches the state.
		/// </summary>
		protected void TriggerAfterChanged()
		{
			if (_AfterChangedDelegate != null)
			{
				_AfterChangedDelegate(this);
			}

			if (_ControlState != null)
			{
				_ControlState.TriggerChanged();
			}
		}

		public event ControlPropertyAfterChangedDelegate AfterChanged
		{
			add
			{
				_AfterChangedDelegate = (ControlPropertyAfterChangedDelegate)(Delegator.Add(_AfterChangedDelegate, value));
			}

			remove
			{
				_AfterChangedDelegate = (ControlPropertyAfterChangedDelegate)(Delegator.Remove(_AfterChangedDelegate, value));
			}
		}
	}
}
