/*
 * Wraps one owned Margins and relays its Changed event as AfterChanged; assigning Margins copies
 * values into that instance, so the subscription stays in place.
 */
namespace melriNo
{
	public class MarginsProperty : ControlProperty
	{
		private Margins _Margins;

		public MarginsProperty()
		{
			_Margins = new Margins();
			_Margins.Changed += new MarginsChangedDelegate(MarginsChangedHandler);
		}

		private void MarginsChangedHandler()
		{
			TriggerAfterChanged();
		}

		/// <summary>
		/// Raises no event itself; any notification comes through the inner Changed subscription.
		/// </summary>
		public override void Copy(ControlProperty aControlProperty)
		{
			MarginsProperty aSourceProperty = (MarginsProperty)aControlProperty;
			_Margins.Copy(aSourceProperty._Margins);
		}

		public Margins Margins
		{
			get
			{
				return _Margins;
			}

			set
			{
				_Margins.Copy(value);
			}
		}
	}
}
