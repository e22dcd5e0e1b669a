using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Defaults to 8-point Tahoma; assigned fonts are cloned, so the caller keeps ownership of its
	/// own instance.
	/// </summary>
	public class FontProperty : ControlProperty
	{
		private Font _Font;

		public FontProperty()
		{
			_Font = new Font("Tahoma", 8);
		}

		private void SetFont(Font aFont)
		{
			TriggerBeforeChanged();
			// The clone held so far is this property's own, so it is released once replaced.
			Font aOldFont = _Font;
			_Font = (Font)(aFont.Clone());
			aOldFont.Dispose();
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetFont(((FontProperty)aSource)._Font);
		}

		public Font Font
		{
			get
			{
				return _Font;
			}

			set
			{
				SetFont(value);
			}
		}
	}
}
