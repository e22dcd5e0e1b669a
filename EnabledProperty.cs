/*
 * Stores whether a control is enabled, true by default, and raises BeforeChanged and AfterChanged
 * on every assignment, even an unchanged one.
 */
namespace melriNo
{
	public class EnabledProperty : ControlProperty
	{
		private bool _Enabled;

		/// <summary>
		/// Throws InvalidCastException if the control does not implement IControlState; when the
		/// lookup yields null, the control counts as disabled.
		/// </summary>
		public static bool IsEnabled(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			EnabledProperty aEnabled = (EnabledProperty)aState[typeof(EnabledProperty)];

			return (aEnabled != null && aEnabled.Enabled == true);
		}

		public EnabledProperty()
		{
			_Enabled = true;
		}

		private void SetEnabled(bool aEnabled)
		{
			TriggerBeforeChanged();
			_Enabled = aEnabled;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetEnabled(((EnabledProperty)aSource)._Enabled);
		}

		public bool Enabled
		{
			get
			{
				return _Enabled;
			}

			set
			{
				SetEnabled(value);
			}
		}
	}
}
