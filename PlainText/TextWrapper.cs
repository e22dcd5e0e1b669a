/*
 * Splits text into words and lines with pixel widths and fills a TextModel with them. Wrap walks
 * the text once: line-break characters end the current line, a switch between space and non-space
 * characters starts a new word, and AddCharacter measures each character, sets the kerning
 * correction on the previous one and wraps when the word's right edge passes the width. The word,
 * line and line top under construction live in fields shared by AddCharacter, NextWord, NextLine
 * and AdvanceLine, so those helpers only work while Wrap is running.
 */
using System;
using System.Drawing;

namespace melriNo.PlainText
{
	public class TextWrapper
	{
		private string _Text;
		private System.Drawing.Font _Font;
		private TextWrap _TextWrap;
		private int _Width;
		private int _Leading;
		private int _LineSpacing;
		private TextModel _TextModel;
		private FontMetric _FontMetric;
		private Line _Line;
		private Word _Word;
		private int _LineTop;
		private int _MaximumLineWidth;

		/// <summary>
		/// A width of 0 turns wrapping off in AddCharacter, so lines break only at line-break
		/// characters.
		/// </summary>
		public TextWrapper(string aText, Font aFont, int aLeading)
		{
			_Text = aText;
			_Font = aFont;
			_Leading = aLeading;
			_Width = 0;
			
			FontMetric fontMetric = FontMetrics.GetFontMetric(aFont);
			// Ink height plus leading, e.g. 12 + 3 = 15 pixels from one line top to the next.
			_LineSpacing = fontMetric.FontHeight + _Leading;
		}

		public TextWrapper(
			string aText,
			Font aFont,
			int aWidth,
			TextWrap aTextWrap,
			int aLeading)
		{
			_Text = aText;
			_Font = aFont;
			_TextWrap = aTextWrap;
			_Leading = aLeading;
			_Width = aWidth;

			FontMetric fontMetric = FontMetrics.GetFontMetric(aFont);
			_LineSpacing = fontMetric.FontHeight + _Leading;
		}

		/// <summary>
		/// When the word's right edge passes the width, there are three cases: a lone first
		/// character on an empty line stays there and the line closes; character wrap moves only
		/// the new character to a fresh word on the next line; word wrap moves the whole current
		/// word to the start of the next line.
		/// </summary>
		private void AddCharacter(char aChar)
		{
			// Measure this character.
			MasterCharacter masterCharacter =
				TextRuler.MeasureCharacter(aChar,_Font);

			// Set the kerning correction of the previous character.
			if(_Word.Characters.Count > 0 && aChar != TextMarkups.Space)
			{
				// The correction goes on the previous character, and only between two non-space
				// characters, since a non-space after a space starts a new word before this call.
				Character c = _Word.Characters[
					_Word.Characters.Count - 1];
				MasterCharacter prevMasterCharacter =
					TextRuler.MeasureCharacter(c.Char,_Font);
				c.Spacing = TextRuler.MeasureCharacterSpacing(
					prevMasterCharacter,
					masterCharacter,
					_Font);
				// A negative correction makes the word narrower.
				_Word.Width += c.Spacing;
			}

			// Create and append a new character, and resize word.
			Character newCharacter = new Character(masterCharacter);
			_Word.Characters.Add(newCharacter);
			_Word.Width += newCharacter.Width;

			// Word wrap if needed.
			if(_Width != 0 && _Word.Right > _Width)
			{
				// The character cannot fit anywhere better, so it is kept on this line unless it
				// is a space, which is dropped.
				if(_Line.Words.Count == 0 &&
					_Word.Characters.Count == 1)
				{
					if(!_Word.IsSpaceWord)
					{
						_Line.Words.Add(_Word);
						_Line.Width += _Word.Width;
					}
						
					NextLine();
					_Word = new Word();
				}
				else if(_TextWrap == TextWrap.Character)
				{
					if(!_Word.IsSpaceWord)
					{
						// This is the character just added; the recursive call below puts it on
						// the next line, and it ends there because a lone character on an empty
						// line takes the first branch.
						Character c = _Word.Characters[
							_Word.Characters.Count - 1];
						_Word.Characters.RemoveAt(
							_Word.Characters.Count - 1);
						_Word.Width -= (c.Width + c.Spacing);
						_Line.Words.Add(_Word);
						_Line.Width += _Word.Width;
					}

					NextLine();
					_Word = new Word();
					AddCharacter(aChar);
				}
				else if(_TextWrap == TextWrap.Word)
				{
					// The line closes without the current word, which stays current and restarts
					// at the left of the next line; a space word is dropped instead of carried
					// over.
					NextLine();

					if(_Word.IsSpaceWord)
						_Word = new Word();

					_Word.Left = 0;
				}
			}
		}

		/// <summary>
		/// Consumes a run of CR and LF characters from aIndex, starting a new line for each LF
		/// only, so CRLF gives one break and two LFs give two. aIndex must be inside the text, as
		/// Wrap ensures, and ends on the first other character or at the end.
		/// </summary>
		private void AdvanceLine(ref int aIndex)
		{
			char c = _Text[aIndex];

			while(aIndex < _Text.Length &&
				(c == TextMarkups.LineFeed ||
				c == TextMarkups.CarriageReturn))
			{
				if(c == TextMarkups.LineFeed)
					NextLine();

				aIndex++;
				if(aIndex < _Text.Length)
					c = _Text[aIndex];
			}
		}

		private bool IsEndOfLine(char aChar)
		{
			return
				(aChar == TextMarkups.LineFeed ||
				aChar == TextMarkups.CarriageReturn);
		}

		/// <summary>
		/// Appends the current line even when empty, moves the top down by the line spacing, tracks
		/// the widest line and starts a new line at the new top; with spacing 15 the third line
		/// starts at 30.
		/// </summary>
		private void NextLine()
		{
			_TextModel.Lines.Add(_Line);

			_LineTop += _LineSpacing;

			if(_Line.Width > _MaximumLineWidth)
				_MaximumLineWidth = _Line.Width;

			_Line = new Line(_LineTop,_LineSpacing);
		}

		/// <summary>
		/// The next word starts at this word's right edge, so words on a line sit edge to edge,
		/// with space words filling the gaps.
		/// </summary>
		private void NextWord()
		{
			_Line.Words.Add(_Word);
			_Line.Width += _Word.Width;
			_Word = new Word(_Word.Right);
		}

		/// <summary>
		/// Resets all state of a run first, so the same wrapper can fill a model more than once.
		/// </summary>
		public void Wrap(TextModel aTextModel)
		{
			_FontMetric = FontMetrics.GetFontMetric(_Font);
			_TextModel = aTextModel;
			_TextModel.Clear();

			_MaximumLineWidth = 0;

			_LineTop = 0;
			_Line = new Line(_LineTop,_LineSpacing);
			_Line.StartOfParagraph = true;
			_Word = new Word();
			int i = 0;
			while(i < _Text.Length)
			{
				// Get the next character.
				char c = _Text[i];

				// If end of line reached.
				if(IsEndOfLine(c))
				{
					// Add any partial words.
					if(_Word.Characters.Count > 0)
					{
						_Line.Words.Add(_Word);
						_Line.Width += _Word.Width;
						_Word = new Word();
					}

					// Finish the line and consume line marks.
					_Line.EndOfParagraph = true;
					AdvanceLine(ref i);
					// Notify next line about start of paragraph.
					_Line.StartOfParagraph = true;
				}
				else
				{
					if(_Word.Characters.Count > 0)
					{
						// Words stay either all spaces or all non-spaces: a switch from one kind
						// to the other closes the current word first.
						if(!_Word.IsSpaceWord)
						{
							if(c == TextMarkups.Space)
								NextWord();
						}
						else if(c != TextMarkups.Space)
							NextWord();
					}

					AddCharacter(c);
					i++;
				}
			}
							
			// Add those partial words.
			if(_Word.Characters.Count > 0)
			{
				// Unlike NextLine this does not advance the line top, and with no partial word
				// left nothing is added, so a trailing line break gives no empty last line.
				_Line.Words.Add(_Word);
				_Line.Width += _Word.Width;
				_Word = null;

				_TextModel.Lines.Add(_Line);

				if(_Line.Width > _MaximumLineWidth)
					_MaximumLineWidth = _Line.Width;

				_Line = null;
			}

			// Set end of paragraph on the last line, a one-line paragraph's too.
			if(_TextModel.Lines.Count > 0)
				_TextModel.Lines[_TextModel.Lines.Count - 1].
					EndOfParagraph = true;

			// Compute the left offset.
			int xOffset;
			// The first line can be empty, e.g. when the text starts with a line break, so each
			// level is checked before reading the first character.
			if(_TextModel.Lines.Count > 0 &&
				_TextModel.Lines[0].Words.Count > 0 &&
				_TextModel.Lines[0].Words[0].Characters.Count > 0)
				xOffset = _TextModel.Lines[0].
					Words[0].Characters[0].Offset;
			else
				xOffset = 0;

			_TextModel.SetStatistics(
				_Width,
				_MaximumLineWidth,
				xOffset,
				_FontMetric.YOffset,
				_LineSpacing);
		}
	}
}
