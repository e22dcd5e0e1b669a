/*
 * Holds one placed glyph: its character, the x offset of its first inked column, its ink width,
 * and the spacing correction to the next character. Instances are built from a font's cached
 * MasterCharacter, so each occurrence in a word can carry its own Spacing.
 */
using System;

namespace melriNo.PlainText
{
	public class Character
	{
		private char _Char;
		private int _Offset;
		private int _Width;
		private int _Spacing;

		public Character(char aChar, int aOffset, int aWidth)
		{
			this._Char = aChar;
			this._Offset = aOffset;
			this._Width = aWidth;
		}

		/// <summary>
		/// Spacing stays 0 here until TextWrapper.AddCharacter sets it, when the next non-space
		/// character arrives.
		/// </summary>
		public Character(MasterCharacter aMasterCharacter)
		{
			this._Char = aMasterCharacter.Char;
			this._Offset = aMasterCharacter.Offset;
			this._Width = aMasterCharacter.Width;
		}

		public Character(MasterCharacter aMasterCharacter, int aSpacing)
		{
			this._Char = aMasterCharacter.Char;
			this._Offset = aMasterCharacter.Offset;
			this._Width = aMasterCharacter.Width;
			this._Spacing = aSpacing;
		}

		public override string ToString()
		{
			return _Char.ToString();
		}

		public void Copy(Character aCharacter)
		{
			this._Char = aCharacter._Char;
			this._Offset = aCharacter._Offset;
			this._Width = aCharacter._Width;
		}

		/// <summary>
		/// Only character, offset and width are passed on, so the clone starts with Spacing 0.
		/// </summary>
		public Character Clone()
		{
			return new Character(this._Char, this._Offset, this._Width);
		}

		public int Spacing
		{
			get
			{
				return _Spacing;
			}
			set
			{
				_Spacing = value;
			}
		}

		public char Char
		{
			get
			{
				return _Char;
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
