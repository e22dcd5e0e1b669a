/*
 * Owns a private clone of a TextJustifier, starting with a LeftJustifier, and relays the clone's
 * Changed event as AfterChanged.
 */
namespace melriNo
{
	public class TextJustifierProperty : ControlProperty
	{
		private TextJustifier _Justifier;

		public TextJustifierProperty()
		{
			_Justifier = new LeftJustifier();
			_Justifier.Changed += new TextJustifierChangedDelegate(JustifierChangedHandler);
		}

		private void JustifierChangedHandler()
		{
			TriggerAfterChanged();
		}

		/// <summary>
		/// Cloning keeps later edits to the caller's justifier away from this property;
		/// BeforeChanged comes before the swap and AfterChanged after the new handler is attached.
		/// </summary>
		private void SetJustifier(TextJustifier aJustifier)
		{
			TriggerBeforeChanged();
			// The handler moves to the new clone, so changes to the current justifier keep
			// raising AfterChanged.
			_Justifier.Changed -= new TextJustifierChangedDelegate(JustifierChangedHandler);
			_Justifier = aJustifier.Clone();
			_Justifier.Changed += new TextJustifierChangedDelegate(JustifierChangedHandler);
			TriggerAfterChanged();
		}

		/// <summary>
		/// Goes through SetJustifier, so the source's justifier is cloned rather than shared.
		/// </summary>
		public void Copy(TextJustifierProperty aSource)
		{
			SetJustifier(aSource._Justifier);
		}

		public TextJustifier Justifier
		{
			get
			{
				return _Justifier;
			}

			set
			{
				SetJustifier(value);
			}
		}
	}
}
