/*
 * Cached measurement of one character in one font: the x offset of its first inked column, its ink
 * width, and its spacing to each following character measured so far.
 */
using System;

namespace melriNo.PlainText
{
	public class MasterCharacter
	{
		private char _Char;
		private int _Offset;
		private int _Width;
		private KerningPairCollection _KerningPairs;

		public MasterCharacter(char aChar, int aOffset, int aWidth)
		{
			this._Char = aChar;
			this._Offset = aOffset;
			this._Width = aWidth;
			_KerningPairs = new KerningPairCollection();
		}

		public override string ToString()
		{
			return _Char.ToString();
		}

		/// <summary>
		/// Copy and Clone take over character, offset and width only; a clone starts with an empty
		/// kerning list, so its spacings would be measured again.
		/// </summary>
		public void Copy(MasterCharacter aMasterCharacter)
		{
			this._Char = aMasterCharacter._Char;
			this._Offset = aMasterCharacter._Offset;
			this._Width = aMasterCharacter._Width;
		}

		public MasterCharacter Clone()
		{
			return new MasterCharacter(
				this._Char,
				this._Offset,
				this._Width);
		}

		public char Char
		{
			get
			{
				return _Char;
			}
		}

		public KerningPairCollection KerningPairs
		{
			get
			{
				return _KerningPairs;
			}
		}

		public int Offset
		{
			get
			{
				return _Offset;
			}
		}

		public int Width
		{
			get
			{
				return _Width;
			}
		}
	}
}
