/*
 * Wraps one owned AutoSize and turns each of its change events into this property's AfterChanged;
 * BeforeChanged is never raised here. Assigning AutoSize copies values into the owned instance
 * rather than replacing it, so the subscriptions made in the constructor stay valid.
 */
namespace melriNo
{
	public class AutoSizeProperty : ControlProperty
	{
		private AutoSize _AutoSize;

		public AutoSizeProperty()
		{
			_AutoSize = new AutoSize();
			_AutoSize.AutoWidthChanged += new AutoSizeAutoWidthChangedDelegate(AutoWidthChangedHandler);
			_AutoSize.AutoHeightChanged += new AutoSizeAutoHeightChangedDelegate(AutoHeightChangedHandler);
			_AutoSize.MinimumWidthChanged += new AutoSizeMinimumWidthChangedDelegate(MinimumWidthChangedHandler);
			_AutoSize.MinimumHeightChanged += new AutoSizeMinimumHeightChangedDelegate(MinimumHeightChangedHandler);
		}

		private void AutoHeightChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
		{
			TriggerAfterChanged();
		}

		private void AutoWidthChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
		{
			TriggerAfterChanged();
		}

		private void MinimumWidthChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
		{
			TriggerAfterChanged();
		}

		private void MinimumHeightChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
		{
			TriggerAfterChanged();
		}

		/// <summary>
		/// Throws InvalidCastException if the source is not an AutoSizeProperty. The inner Copy
		/// already raises AfterChanged once per value through the four handlers, and the final call
		/// adds one more, five in all.
		/// </summary>
		public override void Copy(ControlProperty aControlProperty)
		{
			AutoSizeProperty aSourceProperty = (AutoSizeProperty)aControlProperty;
			_AutoSize.Copy(aSourceProperty._AutoSize);
			TriggerAfterChanged();
		}

		public AutoSize AutoSize
		{
			get
			{
				return _AutoSize;
			}

			set
			{
				_AutoSize.Copy(value);
			}
		}
	}
}
