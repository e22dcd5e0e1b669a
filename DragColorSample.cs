/*
 * Reads sixteen pixels from an offscreen bitmap within a control's rectangular bounds and holds
 * them as a serializable ColorCollection. All reading happens in the constructor. Afterwards the
 * same collection is returned by the public property and by IColorCollection, and it is the only
 * value serialized.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using UITestingFramework;

namespace melriNo
{
	[Serializable]
	public class DragColorSample : ISerializable, IColorCollection
	{
		private ColorCollection _Colors;

		public DragColorSample(Control aControl, Bitmap aOffscreen)
		{
			#region Error Checking
			// Non-rectangular bounds throw before any sampling.
			if (!(((IBounds)aControl).Bounds is Rectangle))
			{
				throw new Exception(GetType().FullName + string.Format(".RectangleColorSample(): {0}.Bounds is not a {1}", aControl.GetType().Name, typeof(Rectangle).Name));
			}
			#endregion
			_Colors = new ColorCollection();

			Rectangle tRectangle;
			
			tRectangle = (Rectangle)(((IBounds)aControl).Bounds);
			
			// A control lying partly left of or above the origin, or smaller than three pixels in
			// either direction, keeps an empty collection. GetPixel throws for points beyond the
			// bitmap, so the bitmap must span the control.
			if (tRectangle.Left >= 0 && tRectangle.Top >= 0 && tRectangle.Width >= 3 && tRectangle.Height >= 3)
			{
				#region Define tLeft,  tTop,  tRight,  tBottom,  tBottomDelta, tRightDelta
				int tLeft;
				int tTop;
				int tRight;
				int tBottom;
				int tBottomDelta;
				int tRightDelta;
				#endregion
				tLeft = tRectangle.Left;
				tTop = tRectangle.Top;
				// Minus one turns Right and Bottom into the last sampled column and row. For
				// example, Left 8, Top 8, Right 28, Bottom 28 and size 20 give corners on 8 and 27
				// and deltas of 19.
				tRight = tRectangle.Right - 1;
				tBottom = tRectangle.Bottom - 1;
				tBottomDelta = tRectangle.Height - 1;
				tRightDelta = tRectangle.Width - 1;
				#region Samples
				Color tColor;
				// Fixed order: the corners clockwise from top-left, then the same corners inset by
				// one, then by two, then the top, left, bottom and right edge midpoints. Colors
				// keeps this order.
				tColor = aOffscreen.GetPixel(tLeft, tTop);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight, tTop);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight, tBottom);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft, tBottom);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft + 1, tTop + 1);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight - 1, tTop + 1);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight - 1, tBottom - 1);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft + 1, tBottom - 1);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft + 2, tTop + 2);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight - 2, tTop + 2);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight - 2, tBottom - 2);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft + 2, tBottom - 2);
				_Colors.Add(tColor);
				// A delta of 19 halves to 9 under integer division, so the top midpoint above is
				// at column 17.
				tColor = aOffscreen.GetPixel(tLeft + tRightDelta / 2, tTop);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft, tTop + tBottomDelta / 2);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tLeft + tRightDelta / 2, tBottom);
				_Colors.Add(tColor);
				tColor = aOffscreen.GetPixel(tRight, tTop + tBottomDelta / 2);
				_Colors.Add(tColor);
				#endregion
			}
		}

		public ColorCollection Colors
		{
			get
			{
				return _Colors;
			}
		}
		
		#region IColorCollection Members

		ColorCollection IColorCollection.Colors
		{
			get
			{
				return _Colors;
			}
		}

		#endregion

		#region Serialization
		
		protected DragColorSample(SerializationInfo aInfo, StreamingContext aContext)
		{
			_Colors = (ColorCollection)aInfo.GetValue("_Colors", typeof(ColorCollection));
		}
		
		public void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_Colors", _Colors);
		}
		#endregion
	}
}
