/*
 * Owns a private clone of a Border, starting with a NullBorder, and relays that clone's Changed
 * event as AfterChanged.
 */
namespace melriNo
{
	public class BorderProperty : ControlProperty
	{
		private Border _Border;

		public BorderProperty()
		{
			_Border = new NullBorder();
			_Border.Changed += new BorderChangedDelegate(BorderChangedHandler);
		}

		private void BorderChangedHandler()
		{
			TriggerAfterChanged();
		}

		/// <summary>
		/// Cloning keeps later edits to the caller's border away from this property, while edits
		/// made through the Border getter reach the clone and raise AfterChanged.
		/// </summary>
		private void SetBorder(Border aBorder)
		{
			TriggerBeforeChanged();
			_Border.Changed -= new BorderChangedDelegate(BorderChangedHandler);
			_Border = aBorder.Clone();
			_Border.Changed += new BorderChangedDelegate(BorderChangedHandler);
			TriggerAfterChanged();
		}

		public void Copy(BorderProperty aSource)
		{
			SetBorder(aSource._Border);
		}

		public Border Border
		{
			get
			{
				return _Border;
			}

			set
			{
				SetBorder(value);
			}
		}
	}
}
