/*
 * Measures text by drawing it with GDI+ into offscreen bitmaps and scanning their pixels for ink.
 * CreateFontMetric derives a font's line height, top offset and space width; MeasureCharacter
 * finds each glyph's ink offset and width once and caches it in that font's FontMetric;
 * MeasureCharacterSpacing draws two glyphs together and caches how their joint span differs from
 * their separate widths. Ink means any pixel whose ARGB differs from opaque white, which is why
 * each bitmap is filled white and the text drawn in black.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melriNo.PlainText
{
	public sealed class TextRuler
	{
		private TextRuler()
		{
		}
		static TextRuler()
		{
		}

		/// <summary>
		/// Draws aChar shifted left and up by the offsets onto a white bitmap, then turns white
		/// pixels transparent and every other pixel white, giving a white-on-transparent mask;
		/// anti-aliased grey edge pixels become fully white. The caller owns the returned bitmap.
		/// </summary>
		private static Bitmap CreateCharacterMask(
			char aChar,
			Font aFont,
			int aWidth,
			int aHeight,
			int aXOffset,
			int aYOffset)
		{
			Bitmap bmp = new Bitmap(
				aWidth,
				aHeight,
				System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
			using(System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(bmp))
			{
				g1.Clear(Color.White);
				g1.TranslateTransform(
					-aXOffset,
					-aYOffset);
					g1.DrawString(
						aChar.ToString(),
						aFont,
						Brushes.Black,
						0,
						0);
			}

			for(int x = 0;x < bmp.Width;x++)
			{
				for(int y = 0;y < bmp.Height;y++)
				{
					Color c = bmp.GetPixel(x,y);
					if(c.ToArgb() == Color.White.ToArgb())
						bmp.SetPixel(x,y,Color.Transparent);
					else
						bmp.SetPixel(x,y,Color.White);
				}
			}

			return (bmp);
		}

		private static void EraseLastCharacter(
			Graphics aGraphics,
			int aRightEdge,
			MasterCharacter aMasterCharacter)
		{
			
		}

		private static void MeasureOld(string aText, Font aFont)
		{
		}

		/// <summary>
		/// Draws aText at the origin on a bitmap sized by MeasureString, then sets aOffset to the
		/// first inked column and aWidth to the number of columns from there to the last inked one.
		/// A zero-sized measure returns early and leaves both ref values as passed.
		/// </summary>
		private static void FindEdges(
			string aText,
			Font aFont,
			ref int aOffset,
			ref int aWidth)
		{
			Size renderSize = MeasureString(aText,aFont);
			if(renderSize.Width == 0 || renderSize.Height == 0)
				return;
			
			Bitmap offscreenBitmap = new Bitmap(
				renderSize.Width,
				renderSize.Height);
			using(System.Drawing.Graphics offscreenGraphics =
				System.Drawing.Graphics.FromImage(offscreenBitmap))
			{
				offscreenGraphics.FillRectangle(
					Brushes.White,
					0,
					0,
					renderSize.Width,
					renderSize.Height);
				offscreenGraphics.DrawString(aText,aFont,
					Brushes.Black,0,0);
			}

			int left = FindLeftEdge(offscreenBitmap);
			int right = FindRightEdge(offscreenBitmap);
			offscreenBitmap.Dispose();
			// A glyph that draws no ink, such as a tab, leaves the ref values unchanged too.
			if(right < left)
				return;
			// For ink in columns 2 to 7, the width is (7 - 2) + 1 = 6 and the offset 2.
			aWidth = (right - left) + 1;
			aOffset = left;
		}

		/// <summary>
		/// Scans columns left to right, each from top to bottom, and returns the first column
		/// holding a non-white pixel; with no ink it returns the bitmap width.
		/// </summary>
		private static int FindLeftEdge(Bitmap aBitmap)
		{
			int whiteArgb = Color.White.ToArgb();
			int x = 0;
			bool found = false;

			while(x < aBitmap.Width && !found)
			{
				int y = 0;
				while(y < aBitmap.Height && !found)
				{
					Color c = aBitmap.GetPixel(x,y);
					if(c.ToArgb() != whiteArgb)
						found = true;
					else
						y++;
				}
				if(!found)
					x++;
			}

			return (x);
		}

		/// <summary>
		/// Scans rows top to bottom and returns the first holding a non-white pixel; with no ink it
		/// returns the bitmap height.
		/// </summary>
		private static int FindTopEdge(Bitmap aBitmap)
		{
			int whiteArgb = Color.White.ToArgb();
			int y = 0;
			bool found = false;

			while(y < aBitmap.Height && !found)
			{
				int x = 0;
				while(x < aBitmap.Width && !found)
				{
					Color c = aBitmap.GetPixel(x,y);
					if(c.ToArgb() != whiteArgb)
						found = true;
					else
						x++;
				}
				if(!found)
					y++;
			}

			return (y);
		}

		/// <summary>
		/// Scans from the rightmost column leftwards; with no ink it returns -1, so callers then
		/// see right below left.
		/// </summary>
		public static int FindRightEdge(Bitmap aBitmap)
		{
			int whiteArgb = Color.White.ToArgb();
			int x = aBitmap.Width - 1;
			bool found = false;

			while(x > -1 && !found)
			{
				int y = 0;
				while(y < aBitmap.Height && !found)
				{
					Color c = aBitmap.GetPixel(x,y);
					if(c.ToArgb() != whiteArgb)
						found = true;
					else
						y++;
				}
				if(!found)
					x--;
			}

			return (x);
		}

		/// <summary>
		/// Scans rows from the bottom up and returns the last inked row, or -1 with no ink.
		/// </summary>
		private static int FindBottomEdge(Bitmap aBitmap)
		{
			int whiteArgb = Color.White.ToArgb();
			int y = aBitmap.Height - 1;
			bool found = false;

			while(y > -1 && !found)
			{
				int x = aBitmap.Width - 1;
				while(x > -1 && !found)
				{
					Color c = aBitmap.GetPixel(x,y);
					if(c.ToArgb() != whiteArgb)
						found = true;
					else
						x--;
				}
				if(!found)
					y--;
			}

			return (y);
		}

		/// <summary>
		/// Draws a sample mixing capitals, a bar, ascenders and descenders so the inked rows cover
		/// the font's full vertical extent; aYOffset gets the first inked row and aHeight the rows
		/// down to the last. For rows 3 to 14 that is offset 3 and height 12.
		/// </summary>
		private static void MeasureFontHeight(
			Font aFont,
			ref int aHeight,
			ref int aYOffset)
		{
			string testString = "X|Bhljqyp";
			Size renderSize = MeasureString(testString,aFont);
			Bitmap offscreenBitmap = new Bitmap(
				renderSize.Width,
				renderSize.Height);
			using(System.Drawing.Graphics offscreenGraphics =
				System.Drawing.Graphics.FromImage(offscreenBitmap))
			{
				offscreenGraphics.FillRectangle(
					Brushes.White,
					0,
					0,
					renderSize.Width,
					renderSize.Height);
				offscreenGraphics.DrawString(testString,aFont,
					Brushes.Black,0,0);
			}
			int top = FindTopEdge(offscreenBitmap);
			int bottom = FindBottomEdge(offscreenBitmap);
			offscreenBitmap.Dispose();
			aHeight = (bottom - top) + 1;
			aYOffset =  top;
		}

		/// <summary>
		/// A space draws no ink, so its width is taken as the growth of the measured box when a
		/// space goes between two bars: if the bars alone measure 10 and with the space 14, the
		/// result is 4.
		/// </summary>
		private static int MeasureSpaceWidth(Font aFont)
		{
			int a = MeasureString("||",aFont).Width;
			int b = MeasureString("| |",aFont).Width;
			return (b - a);
		}

		/// <summary>
		/// The 16x16 bitmap only supplies a Graphics; nothing is drawn on it. Both sides are
		/// rounded up, so 12.2 by 15.0 becomes 13 by 15. The box sizes bitmaps and feeds
		/// MeasureSpaceWidth, while ink extents come from the pixel scans.
		/// </summary>
		private static Size MeasureString(string aText, Font aFont)
		{
			Size retVal = Size.Empty;
			using(Bitmap bitmap = new Bitmap(16,16))
			{
				using(System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
				{
					SizeF sz = g.MeasureString(aText,aFont);
					retVal = new Size(
						(int)Math.Ceiling(sz.Width),
						(int)Math.Ceiling(sz.Height));
				}
			}

			return (retVal);
		}

		/// <summary>
		/// Called by FontMetrics on a cache miss; the new metric starts with no measured
		/// characters.
		/// </summary>
		public static FontMetric CreateFontMetric(Font aFont)
		{
			int spaceWidth = MeasureSpaceWidth(aFont);
			int yOffset = 0,height = 0;
			MeasureFontHeight(aFont,ref height,ref yOffset);

			return new FontMetric(aFont,height,yOffset,spaceWidth);
		}

		/// <summary>
		/// Returns the font's cached MasterCharacter for aChar, measuring and storing it on first
		/// use. A space gets offset 0 and the font's space width, since it has no ink to scan; any
		/// other character takes its ink offset and width from FindEdges, which leaves both 0 for a
		/// glyph with no ink or a zero-sized measure.
		/// </summary>
		public static MasterCharacter MeasureCharacter(
			char aChar,
			Font aFont)
		{
			FontMetric fontMetric = FontMetrics.GetFontMetric(aFont);
			MasterCharacter masterCharacter =
				fontMetric.FindMasterCharacter(aChar);
			if(masterCharacter == null)
			{
				if(aChar == TextMarkups.Space)
				{
					masterCharacter =
						new MasterCharacter(
							aChar,
							0,
							fontMetric.SpaceWidth);
				}
				else
				{
					int offset = 0,width = 0;
					FindEdges(aChar.ToString(),aFont,ref offset,ref width);
					masterCharacter =
						new MasterCharacter(aChar,offset,width);
				}
							
				fontMetric.AddMasterCharacter(masterCharacter);
			}
			return (masterCharacter);
		}

		/// <summary>
		/// Returns the cached correction from the first glyph's KerningPairs, or else draws both
		/// characters together, takes the inked span and subtracts the two separate ink widths.
		/// With widths 5 and 6, a span of 13 gives 2, two blank columns between them, and a span of
		/// 10 gives -1, one column of overlap.
		/// </summary>
		public static int MeasureCharacterSpacing(
			MasterCharacter aMasterCharacter1,
			MasterCharacter aMasterCharacter2,
			System.Drawing.Font aFont)
		{
			int retVal = 0;

			KerningPair kp = aMasterCharacter1.KerningPairs[
				aMasterCharacter2.Char];
			if(kp != null)
				retVal = kp.Advance;
			else
			{
				retVal = 0;
				string
					ss = aMasterCharacter1.Char.ToString() +
					aMasterCharacter2.Char.ToString();
				Size s = MeasureString(ss,aFont);
				// A zero-sized measure skips drawing, and 0 is stored as the correction.
				if(s.Width != 0 && s.Height != 0)
				{
					using(Bitmap bmp = new Bitmap(s.Width,s.Height))
					using(System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
					{
						g.FillRectangle(Brushes.White,0,0,s.Width,s.Height);
						g.DrawString(ss,aFont,Brushes.Black,0,0);

						int l = TextRuler.FindLeftEdge(bmp);
						int r = TextRuler.FindRightEdge(bmp);
						int w = (r - l) + 1;
						// A pair that draws no ink has no width either.
						if(r < l)
							w = 0;
						retVal = w -
							(aMasterCharacter1.Width +
							aMasterCharacter2.Width);
					}
				}

				// Stored even when 0 so this pair is drawn only once per font.
				kp = new KerningPair(aMasterCharacter2.Char,retVal);
				aMasterCharacter1.KerningPairs.Add(kp);
			}

			return (retVal);
		}
	}
}
