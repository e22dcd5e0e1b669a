/*
 * Stores a control's text wrap mode, TextWrap.Word by default, raising BeforeChanged and
 * AfterChanged on every assignment, including one made through Copy.
 */
namespace melriNo
{
	public class TextWrapProperty : ControlProperty
	{
		private TextWrap _TextWrap;

		public TextWrapProperty()
		{
			_TextWrap = TextWrap.Word;
		}

		private void SetTextWrap(TextWrap aTextWrap)
		{
			TriggerBeforeChanged();
			_TextWrap = aTextWrap;
			TriggerAfterChanged();
		}

		public void Copy(TextWrapProperty aSource)
		{
			SetTextWrap(aSource._TextWrap);
		}

		public TextWrap TextWrap
		{
			get
			{
				return _TextWrap;
			}

			set
			{
				SetTextWrap(value);
			}
		}
	}
}
