/*
 * Stores whether a control is visible, true by default, and raises BeforeChanged and AfterChanged
 * on every assignment.
 */
namespace melriNo
{
	public class VisibleProperty : ControlProperty
	{
		private bool _Visible;

		/// <summary>
		/// Throws InvalidCastException if the control does not implement IControlState; when the
		/// lookup yields null, the control counts as hidden.
		/// </summary>
		public static bool IsVisible(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			VisibleProperty aVisible = (VisibleProperty)aState[typeof(VisibleProperty)];

			return (aVisible != null && aVisible.Visible == true);
		}

		public VisibleProperty()
		{
			_Visible = true;
		}

		private void SetVisible(bool aVisible)
		{
			TriggerBeforeChanged();
			_Visible = aVisible;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetVisible(((VisibleProperty)aSource)._Visible);
		}

		public bool Visible
		{
			get
			{
				return _Visible;
			}

			set
			{
				SetVisible(value);
			}
		}
	}
}
