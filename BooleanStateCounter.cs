/*
 * Keeps a boolean as a nesting count: in the default mode each false assignment increments the
 * counter, each true assignment decrements it but not below zero, and the value reads true only at
 * zero. For example, false, false, true leaves the counter at 1 and Value false; one more true
 * brings it to 0 and Value true. Changed fires only when Value actually flips, with the new value
 * first.
 */
namespace melriNo
{
	public class BooleanStateCounter
	{
		private int							_Counter;
		private bool						_IncrementOnFalse;
		private BooleanStateCounterValueChangedDelegate	_ChangedDelegate;

		public BooleanStateCounter()
		{
			_IncrementOnFalse = true;
			_Counter = 0;
		}

		/// <summary>
		/// Applies the starting value without raising Changed; in the default mode, false starts
		/// the counter at 1 and true leaves it at 0.
		/// </summary>
		public BooleanStateCounter(bool aValue) : this()
		{
			SetState(aValue);
		}

		private bool GetState()
		{
			if (_IncrementOnFalse)
			{
				return (_Counter == 0);
			}
			else
			{
				return (_Counter != 0);
			}
		}

		private void SetState(bool aValue)
		{
			if (_IncrementOnFalse)
			{
				if (!aValue)
				{
					_Counter++;
				}
				else
				{
					if (_Counter > 0)
					{
						_Counter--;
					}
				}
			}
			else
			{
				if (aValue)
				{
					_Counter++;
				}
				else
				{
					if (_Counter > 0)
					{
						_Counter--;
					}
				}
			}
		}

		/// <summary>
		/// Copies only the count, not the mode, and raises no event.
		/// </summary>
		public void Copy(BooleanStateCounter aSource)
		{
			_Counter = aSource._Counter;
		}

		/// <summary>
		/// Flipping the mode reinterprets the existing count without raising Changed.
		/// </summary>
		public bool IncrementOnTrue
		{
			get
			{
				return (!_IncrementOnFalse);
			}

			set
			{
				_IncrementOnFalse = !value;
			}
		}

		public bool IncrementOnFalse
		{
			get
			{
				return (_IncrementOnFalse);
			}

			set
			{
				_IncrementOnFalse = value;
			}
		}

		public bool Value
		{
			get
			{
				return GetState();
			}

			set
			{
				bool aOldValue = Value;

				SetState(value);

				if (Value != aOldValue)
				{
					TriggerChanged(Value, aOldValue);
				}
			}
		}

		public void TriggerChanged(bool aNewValue, bool aOldValue)
		{
			if (_ChangedDelegate != null)
			{
				_ChangedDelegate(aNewValue, aOldValue);
			}
		}

		public event BooleanStateCounterValueChangedDelegate Changed
		{
			add
			{
				_ChangedDelegate = (BooleanStateCounterValueChangedDelegate)(Delegator.Add(_ChangedDelegate, value));
			}

			remove
			{
				_ChangedDelegate = (BooleanStateCounterValueChangedDelegate)(Delegator.Remove(_ChangedDelegate, value));
			}
		}
	}
}
