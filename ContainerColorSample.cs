/*
 * Samples sixteen pixels from an offscreen bitmap inside a control's rectangular bounds and keeps
 * them as a serializable ColorCollection. The constructor does all the reading. The same
 * collection is then exposed through the public property and through IColorCollection, and
 * serialization stores only that collection.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using UITestingFramework;

namespace melriNo
{
	[Serializable]
	public class ContainerColorSample : ISerializable, IColorCollection
	{
		private ColorCollection _Colors;

		public ContainerColorSample(Control aControl, Bitmap aOffscreen)
		{
			#region Error Checking
			// Bounds of any other shape throw before any pixel is read.
			if (!(((IBounds)aControl).Bounds is Rectangle))
			{
				throw new Exception(GetType().FullName + string.Format(".RectangleColorSample(): {0}.Bounds is not a {1}", aControl.GetType().Name, typeof(Rectangle).Name));
			}
			#endregion
			_Colors = new ColorCollection();

			Rectangle tRectangle;
			
			tRectangle = (Rectangle)(((IBounds)aControl).Bounds);
			
			// A control that starts left of or above the origin, or is under three pixels wide or
			// high, gets an empty collection. Pixels past the bitmap's right or bottom edge make
			// GetPixel throw, so the bitmap must cover the control.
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
				// Right and Bottom minus one are the last column and row sampled; the deltas are
				// the spans from first to last. For Left 8, Top 8, Right 28, Bottom 28 and size
				// 20, the corners lie on columns and rows 8 and 27, and both deltas are 19.
				tRight = tRectangle.Right - 1;
				tBottom = tRectangle.Bottom - 1;
				tBottomDelta = tRectangle.Height - 1;
				tRightDelta = tRectangle.Width - 1;
				#region Samples
				Color tColor;
				// The order is fixed: the four corners clockwise from top-left, the same four
				// inset by one, then by two, then the midpoints of the top, left, bottom and right
				// edges. The Add order is the order of Colors.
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
				// Integer halving: a delta of 19 gives 9, so the top midpoint in the example above
				// is (17, 8).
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
		
		protected ContainerColorSample(SerializationInfo aInfo, StreamingContext aContext)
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
