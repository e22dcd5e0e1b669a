/*
 * Records the pixel correction, Advance, between an owning MasterCharacter and the character Char
 * that follows it.
 */
using System;

namespace melriNo.PlainText
{
	public class KerningPair
	{
		private char _Char;
		/// <summary>
		/// Inked span of the pair minus both glyph widths, so negative when the glyphs overlap.
		/// </summary>
		private int _Advance;

		public KerningPair(
			char aChar,
			int aAdvance)
		{
			_Char = aChar;
			_Advance = aAdvance;
		}

		public void Copy(KerningPair aKerningPair)
		{
			_Char = aKerningPair._Char;
			_Advance = aKerningPair._Advance;
		}

		public KerningPair Clone()
		{
			return new KerningPair(_Char,_Advance);
		}

		public char Char
		{
			get
			{
				return _Char;
			}
		}

		public int Advance
		{
			get
			{
				return _Advance;
			}
		}
	}
}
