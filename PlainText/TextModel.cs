/*
 * Result of one wrap: the lines plus the layout figures that TextWrapper.Wrap stores through
 * SetStatistics after Clear has reset them.
 */
namespace melriNo.PlainText
{
	public class TextModel
	{
		private LineCollection _Lines;
		/// <summary>
		/// Ink offset of the first character on the first line, or 0 when that line has none.
		/// </summary>
		private int _XOffset;
		/// <summary>
		/// The font's top ink offset, taken from FontMetric.YOffset.
		/// </summary>
		private int _YOffset;
		/// <summary>
		/// Wrap width given to the wrapper; 0 means wrapping was off.
		/// </summary>
		private int _Width;
		/// <summary>
		/// Largest Line.Width among the lines.
		/// </summary>
		private int _MaximumLineWidth;
		/// <summary>
		/// Font height plus leading, the vertical step between line tops.
		/// </summary>
		private int _LineSpacing;

		public TextModel()
		{
			_Lines = new LineCollection();
		}

		public void Clear()
		{
			_Lines.Clear();
			_XOffset = 0;
			_YOffset = 0;
			_Width = 0;
			_MaximumLineWidth = 0;
			_LineSpacing = 0;
		}

		public void SetStatistics(
			int aWidth,
			int aMaximumLineWidth,
			int aXOffset,
			int aYOffset,
			int aLineSpacing)
		{
			_Width = aWidth;
			_MaximumLineWidth = aMaximumLineWidth;
			_XOffset = aXOffset;
			_YOffset = aYOffset;
			_LineSpacing = aLineSpacing;
		}

		public LineCollection Lines
		{
			get
			{
				return _Lines;
			}
		}

		public int LineSpacing
		{
			get
			{
				return _LineSpacing;
			}
		}

		public int XOffset
		{
			get
			{
				return _XOffset;
			}
		}

		public int YOffset
		{
			get
			{
				return _YOffset;
			}
		}

		public int Width
		{
			get
			{
				return _Width;
			}
		}

		public int MaximumLineWidth
		{
			get
			{
				return _MaximumLineWidth;
			}
		}
	}
}
