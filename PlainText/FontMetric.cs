/*
 * Caches what is measured per font: the inked height and top offset of a line, the advance of a
 * space, and the MasterCharacter glyph measurements taken so far. A font is identified by name,
 * point size rounded up and style, so fonts differing only in fractional size share one metric.
 */
using System;
using System.Drawing;

namespace melriNo.PlainText
{
	public class FontMetric
	{
		private Font _Font;
		private string _FontName;
		private int _FontSize;
		private FontStyle _FontStyle;
		private int _FontHeight;
		private int _SpaceWidth;
		private int _YOffset;
		private MasterCharacterCollection _MasterCharacters;

		public FontMetric(
			Font aFont,
			int aFontHeight,
			int aYOffset,
			int aSpaceWidth)
		{
			_Font = (Font)aFont.Clone();
			_FontHeight = aFontHeight;
			_YOffset = aYOffset;
			_SpaceWidth = aSpaceWidth;

			_FontName = aFont.Name;
			// Rounded up, so 8.25 pt and 9 pt both give 9, the value FontMatches compares against.
			_FontSize = (int)Math.Ceiling(aFont.SizeInPoints);
			_FontStyle = aFont.Style;
			
			_MasterCharacters = new MasterCharacterCollection();
		}

		public bool FontMatches(Font aFont)
		{
			return
				_FontName == aFont.Name &&
				_FontSize == (int)Math.Ceiling(aFont.SizeInPoints) &&
				_FontStyle == aFont.Style;
		}

		public void AddMasterCharacter(MasterCharacter aMasterCharacter)
		{
			_MasterCharacters.Add(aMasterCharacter);
		}

		/// <summary>
		/// Returns null for a character not measured yet in this font.
		/// </summary>
		public MasterCharacter FindMasterCharacter(char aChar)
		{
			return (_MasterCharacters[aChar]);
		}

		public int FontHeight
		{
			get
			{
				return _FontHeight;
			}
		}

		public int SpaceWidth
		{
			get
			{
				return _SpaceWidth;
			}
		}

		public int YOffset
		{
			get
			{
				return _YOffset;
			}
		}
	}
}
