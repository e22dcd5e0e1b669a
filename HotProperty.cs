/*
 * Stores whether a control is hot, false until set, raising BeforeChanged and AfterChanged on
 * every assignment.
 */
namespace melriNo
{
	public class HotProperty : ControlProperty
	{
		private bool _Hot;

		/// <summary>
		/// When the lookup yields no HotProperty, the control counts as not hot.
		/// </summary>
		public static bool IsHot(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			HotProperty aHot = (HotProperty)aState[typeof(HotProperty)];

			return (aHot != null && aHot.Hot == true);
		}

		private void SetHot(bool aHot)
		{
			TriggerBeforeChanged();
			_Hot = aHot;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetHot(((HotProperty)aSource)._Hot);
		}

		public bool Hot
		{
			get
			{
				return _Hot;
			}

			set
			{
				SetHot(value);
			}
		}
	}
}
