/*
 * Stores a line count for a control, zero until set, and raises BeforeChanged and AfterChanged on
 * every assignment; no range is enforced on the stored count.
 */
namespace melriNo
{
	public class LineCountProperty : ControlProperty
	{
		private int _LineCount;

		/// <summary>
		/// A null lookup result counts the same as a line count of zero.
		/// </summary>
		public static bool IsZero(Control aControl)
		{
			ControlState aState = ((IControlState)aControl).State;
			LineCountProperty aLineCount = (LineCountProperty)aState[typeof(LineCountProperty)];

			return (aLineCount == null || aLineCount.LineCount == 0);
		}

		private void SetLineCount(int aLineCount)
		{
			TriggerBeforeChanged();
			_LineCount = aLineCount;
			TriggerAfterChanged();
		}

		public override void Copy(ControlProperty aSource)
		{
			SetLineCount(((LineCountProperty)aSource)._LineCount);
		}

		public int LineCount
		{
			get
			{
				return _LineCount;
			}

			set
			{
				SetLineCount(value);
			}
		}
	}
}
