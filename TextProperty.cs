/*
 * Stores a control's text, empty by default, and raises BeforeChanged and AfterChanged on every
 * assignment.
 */
using System;

namespace melriNo
{
	public class TextProperty : ControlProperty
	{
		private string _Text;

		/// <summary>
		/// True when the lookup yields no TextProperty or the text equals String.Empty; a null text
		/// does not count as empty.
		/// </summary>
		public static bool IsEmpty(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			TextProperty aText = (TextProperty)aState[typeof(TextProperty)];

			return (aText == null || aText.Text == String.Empty);
		}

		public TextProperty()
		{
			_Text = String.Empty;
		}

		private void SetText(string aText)
		{
			TriggerBeforeChanged();
			_Text = aText;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetText(((TextProperty)aSource)._Text);
		}

		public string Text
		{
			get
			{
				return _Text;
			}

			set
			{
				SetText(value);
			}
		}
	}
}
