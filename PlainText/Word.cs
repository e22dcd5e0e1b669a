/*
 * A run of characters placed at Left on its line, with a pixel Width that TextWrapper keeps up to
 * date; Wrap builds each one from all spaces or all non-spaces.
 */
using System;

namespace melriNo.PlainText
{
	public class Word
	{
		private int _Left;
		private int _Width;
		private CharacterCollection _Characters;

		public Word()
		{
			_Characters = new CharacterCollection();
		}

		public Word(int aLeft)
		{
			_Left = aLeft;
			_Characters = new CharacterCollection();
		}

		public CharacterCollection Characters
		{
			get
			{
				return _Characters;
			}
		}

		/// <summary>
		/// Judged by the first character alone, which Wrap's uniform words allow; false for an
		/// empty word.
		/// </summary>
		public bool IsSpaceWord
		{
			get
			{
				return
					_Characters.Count > 0 &&
					_Characters[0].Char == TextMarkups.Space;
			}
		}

		public int Left
		{
			get
			{
				return _Left;
			}
			set
			{
				_Left = value;
			}
		}

		/// <summary>
		/// E.g. 40 + 25 = 65, compared with the wrap width and used as the next word's Left.
		/// </summary>
		public int Right
		{
			get
			{
				return _Left + _Width;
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
	}
}
