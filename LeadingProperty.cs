/*
 * Stores an integer leading for a control, zero until set, and raises BeforeChanged and
 * AfterChanged on every assignment.
 */
namespace melriNo
{
	public class LeadingProperty : ControlProperty
	{
		private int _Leading;

		/// <summary>
		/// Also true when the lookup yields no LeadingProperty, so a missing property reads as
		/// zero.
		/// </summary>
		public static bool IsZero(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			LeadingProperty aLeading = (LeadingProperty)aState[typeof(LeadingProperty)];

			return (aLeading == null || aLeading.Leading == 0);
		}

		private void SetLeading(int aLeading)
		{
			TriggerBeforeChanged();
			_Leading = aLeading;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetLeading(((LeadingProperty)aSource)._Leading);
		}

		public int Leading
		{
			get
			{
				return _Leading;
			}

			set
			{
				SetLeading(value);
			}
		}
	}
}
