/*
 * Holds automatic-sizing switches for width and height plus a minimum width and height, and
 * reports every assignment through one event per value. Each setter stores the value and then
 * invokes its event with the sender, the new value and the old value, in that order, even when the
 * value did not change. Subscriptions go through Delegator, so adding the same handler twice or
 * removing one that is not subscribed throws. On, Off and Copy work only through the public
 * setters, so they raise the same events one value at a time.
 */
namespace melriNo
{
	public class AutoSize
	{
		private bool _Height;
		private bool _Width;
		private int _MinimumWidth;
		private int _MinimumHeight;
		private AutoSizeAutoWidthChangedDelegate _AutoWidthChangedDelegate;
		private AutoSizeAutoHeightChangedDelegate _AutoHeightChangedDelegate;
		private AutoSizeMinimumWidthChangedDelegate _MinimumWidthChangedDelegate;
		private AutoSizeMinimumHeightChangedDelegate _MinimumHeightChangedDelegate;

		public AutoSize()
		{
		}

		/// <summary>
		/// Copies all four values through the setters, height first, so one event fires per value
		/// and the source's subscribers are not carried over.
		/// </summary>
		public void Copy(AutoSize aAutoSize)
		{
			this.Height = aAutoSize._Height;
			this.Width = aAutoSize._Width;
			this.MinimumHeight = aAutoSize._MinimumHeight;
			this.MinimumWidth = aAutoSize._MinimumWidth;
		}

		public void On()
		{
			this.Height = true;
			this.Width = true;
		}

		public void Off()
		{
			this.Height = false;
			this.Width = false;
		}

		/// <summary>
		/// True when either axis is automatic; IsOff is its exact complement, true only when both
		/// are off.
		/// </summary>
		public bool IsOn
		{
			get
			{
				return _Height || _Width;
			}
		}

		public bool IsOff
		{
			get
			{
				return !_Height && !_Width;
			}
		}

		public bool Width
		{
			get
			{
				return _Width;
			}

			// Raises AutoWidthChanged on every assignment, including one that leaves the value
			// unchanged; subscribers receive the new value ahead of the old one.
			set
			{
				bool aOld = _Width;
				bool aNew = value;

				_Width = value;
				TriggerAutoWidthChanged(aNew, aOld);
			}
		}

		public bool Height
		{
			get
			{
				return _Height;
			}

			set
			{
				bool aOld = _Height;
				bool aNew = value;

				_Height = value;
				TriggerAutoHeightChanged(aNew, aOld);
			}
		}

		public int MinimumWidth
		{
			get
			{
				return _MinimumWidth;
			}

			set
			{
				int aOld = _MinimumWidth;
				int aNew = value;

				_MinimumWidth = value;
				TriggerMinimumWidthChanged(aNew, aOld);
			}
		}

		public int MinimumHeight
		{
			get
			{
				return _MinimumHeight;
			}

			set
			{
				int aOld = _MinimumHeight;
				int aNew = value;

				_MinimumHeight = value;
				TriggerMinimumHeightChanged(aNew, aOld);
			}
		}

		/// <summary>
		/// Forwards both values to subscribers in the order received; with no subscriber nothing
		/// happens.
		/// </summary>
		private void TriggerAutoWidthChanged(bool aOldValue, bool aNewValue)
		{
			if (_AutoWidthChangedDelegate != null)
			{
				_AutoWidthChangedDelegate(this, aOldValue, aNewValue);
			}
		}

		/// <summary>
		/// Delegator.Add throws if this exact handler is already subscribed, and Delegator.Remove
		/// throws if it is not.
		/// </summary>
		public event AutoSizeAutoWidthChangedDelegate AutoWidthChanged
		{ 
			add
			{
				_AutoWidthChangedDelegate = (AutoSizeAutoWidthChangedDelegate)(Delegator.Add(_AutoWidthChangedDelegate, value));
			}

			remove
			{ 
				_AutoWidthChangedDelegate = (AutoSizeAutoWidthChangedDelegate)(Delegator.Remove(_AutoWidthChangedDelegate, value));
			}
		}

		private void TriggerAutoHeightChanged(bool aOldValue, bool aNewValue)
		{
			if (_AutoHeightChangedDelegate != null)
			{
				_AutoHeightChangedDelegate(this, aOldValue, aNewValue);
			}
		}

		public event AutoSizeAutoHeightChangedDelegate AutoHeightChanged
		{ 
			add
			{
				_AutoHeightChangedDelegate = (AutoSizeAutoHeightChangedDelegate)(Delegator.Add(_AutoHeightChangedDelegate, value));
			}

			remove
			{ 
				_AutoHeightChangedDelegate = (AutoSizeAutoHeightChangedDelegate)(Delegator.Remove(_AutoHeightChangedDelegate, value));
			}
		}

		private void TriggerMinimumWidthChanged(int aOldValue, int aNewValue)
		{
			if (_MinimumWidthChangedDelegate != null)
			{
				_MinimumWidthChangedDelegate(this, aOldValue, aNewValue);
			}
		}

		public event AutoSizeMinimumWidthChangedDelegate MinimumWidthChanged
		{ 
			add
			{
				_MinimumWidthChangedDelegate = (AutoSizeMinimumWidthChangedDelegate)(Delegator.Add(_MinimumWidthChangedDelegate, value));
			}

			remove
			{ 
				_MinimumWidthChangedDelegate = (AutoSizeMinimumWidthChangedDelegate)(Delegator.Remove(_MinimumWidthChangedDelegate, value));
			}
		}

		private void TriggerMinimumHeightChanged(int aOldValue, int aNewValue)
		{
			if (_MinimumHeightChangedDelegate != null)
			{
				_MinimumHeightChangedDelegate(this, aOldValue, aNewValue);
			}
		}

		public event AutoSizeMinimumHeightChangedDelegate MinimumHeightChanged
		{ 
			add
			{
				_MinimumHeightChangedDelegate = (AutoSizeMinimumHeightChangedDelegate)(Delegator.Add(_MinimumHeightChangedDelegate, value));
			}

			remove
			{ 
				_MinimumHeightChangedDelegate = (AutoSizeMinimumHeightChangedDelegate)(Delegator.Remove(_MinimumHeightChangedDelegate, value));
			}
		}
	}
}
