/*
 * One laid-out line: its words, top Y, a height equal to the line spacing, an accumulated width,
 * and paragraph flags that TextWrapper sets.
 */
namespace melriNo.PlainText
{
	public class Line
	{
		private WordCollection _Words;
		private int _Y;
		private int _Height;
		/// <summary>
		/// Sum of the widths of the words added, kept up to date by TextWrapper rather than
		/// computed here.
		/// </summary>
		private int _Width;
		/// <summary>
		/// Wrap sets it on the first line and on the line that is current after a run of line-break
		/// characters.
		/// </summary>
		private bool _StartOfParagraph;
		private bool _EndOfParagraph;

		public Line(int aY, int aHeight)
		{
			_Y = aY;
			_Height = aHeight;
			_Words = new WordCollection();
		}

		public bool StartOfParagraph
		{
			get
			{
				return _StartOfParagraph;
			}
			set
			{
				_StartOfParagraph = value;
			}
		}

		public bool EndOfParagraph
		{
			get
			{
				return _EndOfParagraph;
			}
			set
			{
				_EndOfParagraph = value;
			}
		}

		public int Y
		{
			get
			{
				return _Y;
			}
			set
			{
				_Y = value;
			}
		}

		public int Height
		{
			get
			{
				return _Height;
			}
			set
			{
				_Height = value;
			}
		}

		public int Width
		{
			get
			{
				return _Width;
			}
			set
			{
				_Width = value;
			}
		}

		public WordCollection Words
		{
			get
			{
				return _Words;
			}
		}
	}
}
