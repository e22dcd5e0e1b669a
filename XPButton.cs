/*
 * Draws a blue push button pixel by pixel and keeps the state that decides how it looks. XPButton
 * holds bounds that start at 75 by 23 and an XPButtonState, and its public flags are passed on to
 * that state, whose setters each call TriggerChanged. When the button paints, it picks one painter
 * by a fixed order of state checks and passes itself to it. XPBlueDefaultXPButtonPainter builds
 * its look from single lines, short colour gradients and four 4-by-4 corner colour matrices. All
 * of these are placed relative to the button's width and height. The file also declares delegate
 * signatures, interfaces with one property each, and a text-wrap enum.
 */
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Colour table for one 4-by-4 corner, built as four rows of four colours added in order Row0
	/// to Row3; the size must stay 4 by 4 because DrawCorner reads exactly offsets 0 to 3 in each
	/// direction.
	/// </summary>
	public class XPBlueDefaultBottomLeftCorner : ColorMatrix
	{
		public XPBlueDefaultBottomLeftCorner() : base()
		{
	        // Each row must hold exactly four colours; a shorter row would leave DrawCorner
	        // reading past what AddRow was given.
	        Color[] Row0 = new Color[4];
			Row0[0] = Color.FromArgb(227, 222, 204);
			Row0[1] = Color.FromArgb(22, 77, 126);
			Row0[2] = Color.FromArgb(137, 173, 228);
			Row0[3] = Color.FromArgb(137, 173, 228);

	        Color[] Row1 = new Color[4];
			Row1[0] = Color.FromArgb(229, 225, 207);
			Row1[1] = Color.FromArgb(102, 135, 160);
			Row1[2] = Color.FromArgb(39, 77, 133);
			Row1[3] = Color.FromArgb(77, 125, 193);

	        Color[] Row2 = new Color[4];
			Row2[0] = Color.FromArgb(233, 230, 212);
			Row2[1] = Color.FromArgb(236, 233, 216);
			Row2[2] = Color.FromArgb(125, 153, 170);
			Row2[3] = Color.FromArgb(37, 87, 131);

	        Color[] Row3 = new Color[4];
			Row3[0] = Color.FromArgb(237, 234, 218);
			Row3[1] = Color.FromArgb(239, 237, 233);
			Row3[2] = Color.FromArgb(243, 241, 231);
			Row3[3] = Color.FromArgb(246, 245, 237);
	
			// Rows are added top to bottom, so swapping these calls would flip the corner
			// vertically.
			AddRow(Row0);
			AddRow(Row1);
			AddRow(Row2);
			AddRow(Row3);
		}
	}

	/// <summary>
	/// Same 4-by-4 layout as the bottom-left table, placed by DrawBottomRightCorner at width minus
	/// 4 and height minus 4.
	/// </summary>
	public class XPBlueDefaultBottomRightCorner : ColorMatrix
	{
		public XPBlueDefaultBottomRightCorner() : base()
		{
	        Color[] Row0 = new Color[4];
			Row0[0] = Color.FromArgb(137, 173, 228);
		    Row0[1] = Color.FromArgb(137, 173, 228);
			Row0[2] = Color.FromArgb(22, 77, 126);
			Row0[3] = Color.FromArgb(243, 231, 230);

	        Color[] Row1 = new Color[4];
			Row1[0] = Color.FromArgb(105, 130, 238);
			Row1[1] = Color.FromArgb(39, 77, 133);
			Row1[2] = Color.FromArgb(106, 139, 162);
			Row1[3] = Color.FromArgb(245, 244, 235);

	        Color[] Row2 = new Color[4];
			Row2[0] = Color.FromArgb(22, 77, 126);
			Row2[1] = Color.FromArgb(108, 140, 164);
			Row2[2] = Color.FromArgb(244, 244, 234);
			Row2[3] = Color.FromArgb(247, 246, 238);

	        Color[] Row3 = new Color[4];
			Row3[0] = Color.FromArgb(248, 247, 242);
			Row3[1] = Color.FromArgb(249, 248, 242);
			Row3[2] = Color.FromArgb(248, 247, 241);
			Row3[3] = Color.FromArgb(239, 237, 222);
	
			AddRow(Row0);
			AddRow(Row1);
			AddRow(Row2);
			AddRow(Row3);
		}
	}

	/// <summary>
	/// Drawn at the origin by DrawTopLeftCorner. Its last two rows hold the same colours as the top
	/// accent (206, 231, 255) and the secondary accent (188, 212, 246), the lines drawn at rows 2
	/// and 3 of the button.
	/// </summary>
	public class XPBlueDefaultTopLeftCorner : ColorMatrix
	{
		public XPBlueDefaultTopLeftCorner() : base()
		{
	        Color[] Row0 = new Color[4];
			Row0[0] = Color.FromArgb(233, 231, 213);
			Row0[1] = Color.FromArgb(228, 223, 206);
			Row0[2] = Color.FromArgb(225, 221, 202);
			Row0[3] = Color.FromArgb(224, 220, 201);

	        Color[] Row1 = new Color[4];
			Row1[0] = Color.FromArgb(228, 223, 206);
			Row1[1] = Color.FromArgb(230, 225, 208);
			Row1[2] = Color.FromArgb(122, 149, 168);
			Row1[3] = Color.FromArgb(37, 87, 131);

	        Color[] Row2 = new Color[4];
			Row2[0] = Color.FromArgb(226, 222, 203);
			Row2[1] = Color.FromArgb(122, 149, 168);
			Row2[2] = Color.FromArgb(37, 77, 133);
			Row2[3] = Color.FromArgb(206, 231, 255);

	        Color[] Row3 = new Color[4];
			Row3[0] = Color.FromArgb(226, 222, 203);
			Row3[1] = Color.FromArgb(37, 87, 131);
			Row3[2] = Color.FromArgb(188, 212, 246);
			Row3[3] = Color.FromArgb(188, 212, 246);

			AddRow(Row0);
			AddRow(Row1);
			AddRow(Row2);
			AddRow(Row3);
		}
	}

	/// <summary>
	/// Placed by DrawTopRightCorner at width minus 4 on the top edge; for a 75-wide button that
	/// covers x from 71 to 74.
	/// </summary>
	public class XPBlueDefaultTopRightCorner : ColorMatrix
	{
		public XPBlueDefaultTopRightCorner() : base()
		{
	        Color[] Row0 = new Color[4];
			Row0[0] = Color.FromArgb(225, 221, 202);
			Row0[1] = Color.FromArgb(226, 222, 203);
			Row0[2] = Color.FromArgb(228, 223, 206);
			Row0[3] = Color.FromArgb(233, 231, 213);

	        Color[] Row1 = new Color[4];
			Row1[0] = Color.FromArgb(22, 77, 126);
			Row1[1] = Color.FromArgb(103, 136, 160);
			Row1[2] = Color.FromArgb(232, 228, 210);
			Row1[3] = Color.FromArgb(232, 228, 210);

	        Color[] Row2 = new Color[4];
			Row2[0] = Color.FromArgb(206, 231, 255);
			Row2[1] = Color.FromArgb(39, 77, 133);
			Row2[2] = Color.FromArgb(123, 149, 169);
			Row2[3] = Color.FromArgb(233, 231, 213);

	        Color[] Row3 = new Color[4];
			Row3[0] = Color.FromArgb(188, 212, 246);
			Row3[1] = Color.FromArgb(188, 212, 246);
			Row3[2] = Color.FromArgb(37, 87, 131);
			Row3[3] = Color.FromArgb(237, 234, 218);
	
			AddRow(Row0);
			AddRow(Row1);
			AddRow(Row2);
			AddRow(Row3);
		}
	}


	/// <summary>
	/// Paints one blue look onto a button through many small helpers that each read the current
	/// button's Bounds. Each helper draws in local coordinates starting at 0,0, with only Width and
	/// Height taken from the bounds.
	/// </summary>
	public class XPBlueDefaultXPButtonPainter : Painter
	{
		/// <summary>
		/// Set only for the length of one Paint call; every Draw helper reads Bounds through it, so
		/// calling a helper outside Paint would dereference null.
		/// </summary>
		private XPButton _XPButton;

		/// <summary>
		/// Outer dark outline, inset by one pixel and kept off the 3-pixel corners. For 75 by 23:
		/// top at y=1 from x=3 to 71, right at x=73 from y=3 to 19, bottom at y=21 from x=2 to 71,
		/// left at x=1 from y=3 to 19.
		/// </summary>
		private void DrawButtonBorder(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(0, 60, 116);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 3, 1, MyBounds.Width - 4, 1);
			aGraphics.DrawLine(MyPen, MyBounds.Width - 2, 3, MyBounds.Width - 2, MyBounds.Height - 4);
			aGraphics.DrawLine(MyPen, 2, MyBounds.Height - 2,  MyBounds.Width - 4, MyBounds.Height - 2);
			aGraphics.DrawLine(MyPen, 1, 3, 1,  MyBounds.Height - 4);
		}

		private void DrawTopAccent(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(206, 231, 255);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 3, 2, MyBounds.Width - 4, 2);
		}

		/// <summary>
		/// Starts at x=4 and ends at width minus 4, on the third row from the bottom.
		/// </summary>
		private void DrawBottomAccent(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(105, 130, 238);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 4, MyBounds.Height - 3, MyBounds.Width - 4, MyBounds.Height - 3);
		}

		private void DrawTopSecondaryAccent(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(188, 212, 246);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 2, 3, MyBounds.Width - 3, 3);
		}

		private void DrawBottomSecondaryAccent(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(137, 173, 228);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 2, MyBounds.Height - 4, MyBounds.Width - 3, MyBounds.Height - 4);
		}

		/// <summary>
		/// Drawn from DrawTextBackground after the gradient, so it is painted over any gradient row
		/// that falls on height minus 5.
		/// </summary>
		private void DrawBottomBackgroundAccent(Graphics aGraphics)
		{
			Color MyColor = Color.FromArgb(236, 235, 229);
			Pen MyPen = new Pen(MyColor);

			Rectangle MyBounds = _XPButton.Bounds;

			aGraphics.DrawLine(MyPen, 4, MyBounds.Height - 5, MyBounds.Width - 5, MyBounds.Height - 5);
		}

		/// <summary>
		/// Copies a 4-by-4 colour table onto the surface one pixel at a time, with its top-left at
		/// aReferencePoint. The matrix is read as aColorMatrix[X,Y], with the horizontal offset
		/// first. One pen is created for each of the 16 pixels.
		/// </summary>
		public void DrawCorner(Graphics aGraphics, Point aReferencePoint, ColorMatrix aColorMatrix)
		{
			for (int X = 0; X < 4; X ++)
			{
				for (int Y = 0; Y < 4; Y ++)
				{
					int MyX = aReferencePoint.X + X;
					int MyY = aReferencePoint.Y + Y;

					Pen MyPen = new Pen(aColorMatrix[X,Y]);

					aGraphics.DrawPixel(MyPen, MyX, MyY);
				}
			}
		}

		/// <summary>
		/// A new corner table is built on every paint, so the colours are set up afresh each time.
		/// </summary>
		private void DrawTopLeftCorner(Graphics aGraphics)
		{
			XPBlueDefaultTopLeftCorner MyColorMatrix = new XPBlueDefaultTopLeftCorner();
			DrawCorner(aGraphics, Point.Empty, MyColorMatrix);
		}

		private void DrawTopRightCorner(Graphics aGraphics)
		{
			XPBlueDefaultTopRightCorner MyColorMatrix = new XPBlueDefaultTopRightCorner();
			// Width minus 4 puts the last matrix column on the rightmost pixel: for width 75 the
			// offsets 0 to 3 land on x 71 to 74.
			Point MyReferencePoint = new Point(_XPButton.Bounds.Width - 4, 0);
			DrawCorner(aGraphics, MyReferencePoint, MyColorMatrix);
		}

		private void DrawBottomRightCorner(Graphics aGraphics)
		{
			XPBlueDefaultBottomRightCorner MyColorMatrix = new XPBlueDefaultBottomRightCorner();
			Point MyReferencePoint = new Point(_XPButton.Bounds.Width - 4, _XPButton.Bounds.Height - 4);
			DrawCorner(aGraphics, MyReferencePoint, MyColorMatrix);
		}

		private void DrawBottomLeftCorner(Graphics aGraphics)
		{
			XPBlueDefaultBottomLeftCorner MyColorMatrix = new XPBlueDefaultBottomLeftCorner();
			Point MyReferencePoint = new Point(0, _XPButton.Bounds.Height - 4);
			DrawCorner(aGraphics, MyReferencePoint, MyColorMatrix);
		}

		/// <summary>
		/// Outermost top row (y=0), from x=4 to width minus 5, between the two top corner tables.
		/// </summary>
		private void DrawTopShadowSegment1(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(224, 220, 201);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 4, 0, MyBounds.Width - 5, 0);
		}

		/// <summary>
		/// Same colour and row as segment 1 but starting at x=38, so for most widths it repaints
		/// part of the same line.
		/// </summary>
		private void DrawTopShadowSegment2(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(224, 220, 201);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 38, 0, MyBounds.Width - 5, 0);
		}

		private void DrawLeftShadowSegment(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(226, 222, 203);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 0, 4, 0, MyBounds.Height - 4);
		}

		/// <summary>
		/// Rightmost column, from y=4 to height minus 4; for 75 by 23 that is x=74 from y=4 to 19.
		/// </summary>
		private void DrawRightShadowSegment(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(240, 238, 224);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, MyBounds.Width - 1, 4, MyBounds.Width - 1, MyBounds.Height - 4);
		}

		private void DrawBottomShadowSegment1(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(248, 246, 240);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 4, MyBounds.Height - 1, MyBounds.Width - 5, MyBounds.Height - 1);
		}

		/// <summary>
		/// Starts at the fixed x=33, so on buttons narrower than 38 the start is past width minus
		/// 5.
		/// </summary>
		private void DrawBottomShadowSegment2(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(250, 250, 246);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, 33, MyBounds.Height - 1, MyBounds.Width - 5, MyBounds.Height - 1);
		}

		/// <summary>
		/// Three pixels at the far right of the bottom row; for width 75 that is x 68 to 70, drawn
		/// last over segments 1 and 2.
		/// </summary>
		private void DrawBottomShadowSegment3(Graphics aGraphics)
		{
			Rectangle MyBounds = _XPButton.Bounds;
			Color MyColor = Color.FromArgb(248, 247, 240);
			Pen MyPen = new Pen(MyColor);

			aGraphics.DrawLine(MyPen, MyBounds.Width - 7, MyBounds.Height - 1, MyBounds.Width - 5, MyBounds.Height - 1);
		}

		/// <summary>
		/// Fills the face with 14 horizontal lines, one per listed colour, going from light to
		/// slightly darker down the rows. The line count comes from the list, not from the button
		/// height, so taller buttons keep only 14 shaded rows.
		/// </summary>
		private void DrawTextBackgroundGradient(Graphics aGraphics)
		{
			ArrayList MyColorList = new ArrayList();
			MyColorList.Add(Color.FromArgb(252, 252, 251));
			MyColorList.Add(Color.FromArgb(250, 250, 249));
			MyColorList.Add(Color.FromArgb(248, 248, 246));
			MyColorList.Add(Color.FromArgb(246, 246, 243));
			MyColorList.Add(Color.FromArgb(246, 246, 242));
			MyColorList.Add(Color.FromArgb(245, 245, 241));
			MyColorList.Add(Color.FromArgb(244, 244, 240));
			MyColorList.Add(Color.FromArgb(243, 243, 239));
			MyColorList.Add(Color.FromArgb(243, 243, 238));
			MyColorList.Add(Color.FromArgb(242, 242, 237));
			MyColorList.Add(Color.FromArgb(241, 241, 237));
			MyColorList.Add(Color.FromArgb(241, 241, 236));
			MyColorList.Add(Color.FromArgb(240, 240, 235));
			MyColorList.Add(Color.FromArgb(240, 240, 234));

			// The face rectangle starts as the full button size and is then shrunk by 9 in each
			// dimension; its left and right edges set where each gradient line begins and ends.
			Rectangle MyRectangle = new Rectangle(0, 0, _XPButton.Bounds.Width, _XPButton.Bounds.Height);
			MyRectangle.Location.Offset(4, 4);
			MyRectangle.Width = MyRectangle.Width - 9;
			MyRectangle.Height = MyRectangle.Height - 9;

			// i is both the loop counter and the row offset below the rectangle's top.
			int i = 0;
			foreach (Color MyColor in MyColorList)
			{
				Pen MyPen = new Pen(MyColor);
				aGraphics.DrawLine(MyPen, MyRectangle.Left, MyRectangle.Top + i, MyRectangle.Right, MyRectangle.Top + i);
				i ++;
			}
		}

		/// <summary>
		/// Fifteen colours, one per row, drawn from y=4 down; the rectangle height of 15 matches
		/// the colour count.
		/// </summary>
		private void DrawLeftSecondaryGradient(Graphics aGraphics)
		{
			System.Collections.ArrayList MyColorList = new ArrayList();
			MyColorList.Add(Color.FromArgb(186, 211, 246));
			MyColorList.Add(Color.FromArgb(184, 209, 244));
			MyColorList.Add(Color.FromArgb(181, 206, 243));
			MyColorList.Add(Color.FromArgb(177, 203, 242));
			MyColorList.Add(Color.FromArgb(173, 199, 241));
			MyColorList.Add(Color.FromArgb(168, 198, 240));
			MyColorList.Add(Color.FromArgb(164, 194, 237));
			MyColorList.Add(Color.FromArgb(160, 190, 236));
			MyColorList.Add(Color.FromArgb(157, 188, 235));
			MyColorList.Add(Color.FromArgb(152, 184, 233));
			MyColorList.Add(Color.FromArgb(148, 179, 232));
			MyColorList.Add(Color.FromArgb(145, 177, 230));
			MyColorList.Add(Color.FromArgb(142, 174, 229));
			MyColorList.Add(Color.FromArgb(139, 173, 228));
			MyColorList.Add(Color.FromArgb(137, 173, 228));

			Rectangle MyRectangle = new Rectangle(2, 4, 2, 15);

			int i = 0;
			foreach (Color MyColor in MyColorList)
			{
				Pen MyPen = new Pen(MyColor);
				// Each row is drawn from the rectangle's left edge to one pixel short of its right
				// edge.
				aGraphics.DrawLine(MyPen, MyRectangle.Left, MyRectangle.Top + i, MyRectangle.Right -1, MyRectangle.Top + i);
				i ++;
			}
		}

		/// <summary>
		/// Uses the same fifteen colours as the left gradient, mirrored onto the right side.
		/// </summary>
		private void DrawRightSecondaryGradient(Graphics aGraphics)
		{
			System.Collections.ArrayList MyColorList = new ArrayList();
			MyColorList.Add(Color.FromArgb(186, 211, 246));
			MyColorList.Add(Color.FromArgb(184, 209, 244));
			MyColorList.Add(Color.FromArgb(181, 206, 243));
			MyColorList.Add(Color.FromArgb(177, 203, 242));
			MyColorList.Add(Color.FromArgb(173, 199, 241));
			MyColorList.Add(Color.FromArgb(168, 198, 240));
			MyColorList.Add(Color.FromArgb(164, 194, 237));
			MyColorList.Add(Color.FromArgb(160, 190, 236));
			MyColorList.Add(Color.FromArgb(157, 188, 235));
			MyColorList.Add(Color.FromArgb(152, 184, 233));
			MyColorList.Add(Color.FromArgb(148, 179, 232));
			MyColorList.Add(Color.FromArgb(145, 177, 230));
			MyColorList.Add(Color.FromArgb(142, 174, 229));
			MyColorList.Add(Color.FromArgb(139, 173, 228));
			MyColorList.Add(Color.FromArgb(137, 173, 228));

			Rectangle MyRectangle = _XPButton.Bounds;
			// Width minus 4 and minus 3 give a two-pixel column; for width 75 that is x 71 and 72
			// over rows 4 to 18.
			int MyX = MyRectangle.Width - 4;
			int MyY = 4;

			int i = 0;
			foreach (Color MyColor in MyColorList)
			{
				Pen MyPen = new Pen(MyColor);
				aGraphics.DrawLine(MyPen, MyX, MyY+i , MyX + 1, MyY + i);
				i ++;
			}
		}

		/// <summary>
		/// Draws the four inner accent lines first and the two side gradients after them, so the
		/// gradients are painted over the accent lines where they cross.
		/// </summary>
		private void DrawDefaultBorder(Graphics aGraphics)
		{
			DrawTopAccent(aGraphics);
			DrawTopSecondaryAccent(aGraphics);
			DrawBottomAccent(aGraphics);
			DrawBottomSecondaryAccent(aGraphics);

			DrawLeftSecondaryGradient(aGraphics);
			DrawRightSecondaryGradient(aGraphics);
		}

		/// <summary>
		/// The four corners do not overlap, so the order of these calls does not change the result.
		/// </summary>
		private void DrawCorners(Graphics aGraphics)
		{
			DrawTopRightCorner(aGraphics);
			DrawTopLeftCorner(aGraphics);
			DrawBottomRightCorner(aGraphics);
			DrawBottomLeftCorner(aGraphics);
		}

		private void DrawShadow(Graphics aGraphics)
		{
			DrawTopShadowSegment1(aGraphics);
			DrawTopShadowSegment2(aGraphics);
			DrawLeftShadowSegment(aGraphics);
			DrawRightShadowSegment(aGraphics);
			DrawBottomShadowSegment1(aGraphics);
			DrawBottomShadowSegment2(aGraphics);
			DrawBottomShadowSegment3(aGraphics);
		}

		private void DrawTextBackground(Graphics aGraphics)
		{
			DrawTextBackgroundGradient(aGraphics);
			DrawBottomBackgroundAccent(aGraphics);
		}

        /// <summary>
        /// Later steps paint over earlier ones where they share pixels: border, then corners, then
        /// accents and side gradients, then the face, then the outer shadow edge. The cast throws
        /// if aControl is not an XPButton.
        /// </summary>
        public override void Paint(Graphics aGraphics, Control aControl)
		{
            _XPButton = (XPButton)aControl;

			DrawButtonBorder(aGraphics);
			DrawCorners(aGraphics);
			DrawDefaultBorder(aGraphics);
			DrawTextBackground(aGraphics);
			DrawShadow(aGraphics);

			// Clearing the field means the painter keeps no reference to the button after the call
			// returns.
			_XPButton = null;
		}
	}

	/// <summary>
	/// A control with a fixed starting size whose look is chosen from its state flags at paint
	/// time.
	/// </summary>
	public class XPButton : Control
	{
		public const int DefaultWidth = 75;
		public const int DefaultHeight = 23;

		/// <summary>
		/// Starts at the default size with its location left at the Rectangle default; painters
		/// read only Width and Height from it.
		/// </summary>
		private Rectangle _Bounds;
		private XPButtonState _State;
		/// <summary>
		/// Kept in step with the state's Visible flag by the Visible setter below.
		/// </summary>
		private VisibleProperty _VisibleProperty;
		
		public XPButton() : base()
		{
			_Bounds = new Rectangle();
			_Bounds.Width = DefaultWidth;
			_Bounds.Height = DefaultHeight;

			// The state is created with this control, so its change notifications can refer back
			// to the button.
			_State = new XPButtonState(this);
			// The paint tubes ask the control's State whether it is visible.
			_VisibleProperty = new VisibleProperty();
			_VisibleProperty.ControlState = State;
		}

		protected override Bounds GetBounds()
		{
			return _Bounds;
		}

		/// <summary>
		/// Picks exactly one painter in a fixed order: Down wins over Hot, then Default, then
		/// Enabled, and Disabled is used only when none of these is set. For example, a button that
		/// is both Down and disabled is still drawn with the down painter. A new painter object is
		/// made on every paint.
		/// </summary>
		public override void Paint(Graphics aGraphics)
		
		{
			Painter MyPainter;

			if (_State.Down)
			{
				MyPainter = new XPButtonDownPainter();
			}
			else if (_State.Hot)
			{
				MyPainter = new XPButtonHotPainter();
			}
			else if (_State.Default)
			{
				MyPainter = new XPButtonDefaultPainter();
			}
			else if (_State.Enabled)
			{
				MyPainter = new XPButtonNormalPainter();
			}
			else 
			{
				MyPainter = new XPButtonDisabledPainter();
			}
			MyPainter.Paint(aGraphics, this);
		}

		/// <summary>
		/// Returns the same _Bounds that GetBounds returns, typed as Rectangle for the painters.
		/// </summary>
		public Rectangle Bounds
		{
			get
			{
				return _Bounds;
			}
		}

		public bool Focused
		{
			set
			{
				{_State.Focused = value;}
			}
			get
			{
				return _State.Focused;
			}
		}

		/// <summary>
		/// All the flag properties below pass straight through to _State, so each set also causes
		/// the state's TriggerChanged.
		/// </summary>
		public bool Default
		{
			set
			{
				_State.Default = value;
			}
			get
			{
				return _State.Default;
			}
		}

		public bool Down
		{
			set
			{
				_State.Down = value;
			}
			get
			{
				return _State.Down;
			}
		}

		public bool Hot
		{
			set
			{
				_State.Hot = value;
			}
			get
			{
				return _State.Hot;
			}
		}

		public bool Enabled
		{
			set
			{
				_State.Enabled = value;
			}
			get
			{
				return _State.Enabled;
			}
		}

		/// <summary>
		/// Sets the flag on the state and on the visible property, so both report the same value;
		/// the getter reads only the state.
		/// </summary>
		public bool Visible
		{
			set
			{
				_State.Visible = value;
				_VisibleProperty.Visible = value;
			}
			get
			{
				return _State.Visible;
			}
		}
	}
	
	/// <summary>
	/// Holds the six flags of a button; each setter stores the value and then calls TriggerChanged,
	/// even when the new value equals the old one.
	/// </summary>
	public class XPButtonState : ControlState
	{
		private bool _Focused;
		private bool _Default;
		private bool _Down;
		private bool _Enabled;
		private bool _Hot;
		private bool _Visible;

		/// <summary>
		/// Enabled and Visible start true; Focused, Default, Down and Hot keep the bool default of
		/// false, so a new button paints with the normal painter.
		/// </summary>
		public XPButtonState(Control aControl) : base(aControl)
		{
			_Enabled = true;
			_Visible = true;
		}
	
		public bool Focused
		{
			set
			{
				_Focused = value;
				// The change is signalled after the field is stored, so any handler that reads the
				// flag sees the new value.
				TriggerChanged();
			}
			get
			{
				return _Focused;
			}
		}

		public bool Default
		{
			set
			{
				_Default = value;
				TriggerChanged();
			}
			get
			{
				return _Default;
			}
		}

		public bool Down
		{
			set
			{
				_Down = value;
				TriggerChanged();
			}
			get
			{
				return _Down;
			}
		}

		public bool Enabled
		{
			set
			{
				_Enabled = value;
				TriggerChanged();
			}
			get
			{
				return _Enabled;
			}
		}

		public bool Hot
		{
			set
			{
				_Hot = value;
				TriggerChanged();
			}
			get
			{
				return _Hot;
			}
		}

		public bool Visible
		{
			set
			{
				_Visible = value;
				TriggerChanged();
			}
			get
			{
				return _Visible;
			}
		}
	}

	/// <summary>
	/// Delegate signatures for child add and remove, auto-size and state-counter changes, and drag
	/// steps. Where both values are passed, the new value comes before the old one.
	/// </summary>
	public delegate void AfterChildAddedDelegate(Control aChildControl);
	public delegate void AfterChildRemovedDelegate(Control aChildControl);
	public delegate void AutoSizeAutoHeightChangedDelegate(AutoSize aAutoSize, bool aNewValue, bool aOldValue);
	public delegate void AutoSizeAutoWidthChangedDelegate(AutoSize aAutoSize, bool aNewValue, bool aOldValue);
	public delegate void AutoSizeMinimumHeightChangedDelegate(AutoSize aAutoSize, int aNewValue, int aOldValue);
	public delegate void AutoSizeMinimumWidthChangedDelegate(AutoSize aAutoSize, int aNewValue, int aOldValue);
	public delegate void BeforeChildAddedDelegate(Control aChildControl);
	public delegate void BeforeChildRemovedDelegate(Control aChildControl);
	public delegate void BeginInvokeDelegate();
	public delegate void BooleanStateCounterValueChangedDelegate(bool aNewValue, bool aOldValue);
	public delegate void BorderChangedDelegate();
	public delegate void CacheModeEndedDelegate();
	public delegate void CallbackInstructionDelegate();
	public delegate void ControlPropertyAfterChangedDelegate(ControlProperty aControlProperty);
	public delegate void ControlPropertyBeforeChangedDelegate(ControlProperty aControlProperty);
	public delegate void ControlStateChangedDelegate(Control aControl);	
	public delegate void DragCycleCancelDelegate();
	public delegate void DragCycleDragDelegate(Point aDelta);
	public delegate void DragCycleEndDelegate();
	public delegate void DragCycleEnterDelegate();
	public delegate void DragCycleLeaveDelegate();
	public delegate void DragCycleStartDelegate();

	/// <summary>
	/// Each of these interfaces exposes one read-only property, so a type can offer that single
	/// capability without a shared base.
	/// </summary>
	public interface IBounds
	{
		Bounds Bounds
		{
			get;
		}
	}
 
	public interface IChildren
	{
		Children Children
		{
			get;
		}
	}

	public interface IControlState
	{
		ControlState State
		{
			get;
		}
	}

	public interface IInnerBounds
	{
		Rectangle InnerBounds
		{
			get;
		}
	}

	public interface IRectangleCycle
	{
		RectangleCycle RectangleCycle
		{
			get;
		}
	}

	public interface IThreadingBaton
	{
		ThreadingBaton ThreadingBaton
		{
			get;
		}
	}

	/// <summary>
	/// Change delegates for points, sizes and rectangles pass the object, then the new value, then
	/// the old value, then a delta.
	/// </summary>
	public delegate void InstructionCompletedDelegate(Player aPlayer, Instruction aInstruction);
	public delegate void InstructionStartedDelegate(Player aPlayer, Instruction aInstruction);
	public delegate void JigSensorChangedDelegate();
	public delegate void MarginsChangedDelegate();
	public delegate void PlayerCompletedDelegate(Player aPlayer);
	public delegate void PlayerStartedDelegate(Player aPlayer);
	public delegate void PointAfterXChangedDelegate(Point aPoint, int aNewX, int aOldX, int aDelta);
	public delegate void PointAfterYChangedDelegate(Point aPoint, int aNewY, int aOldY, int aDelta);
	public delegate void PointBeforeXChangedDelegate(Point aPoint, int aNewX, int aOldX, int aDelta);
	public delegate void PointBeforeYChangedDelegate(Point aPoint, int aNewY, int aOldY, int aDelta);
	public delegate void RectangleAfterLocationChangedDelegate(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta);
	public delegate void RectangleAfterSizeChangedDelegate(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta);
	public delegate void RectangleBeforeLocationChangedDelegate(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta);
	public delegate void RectangleBeforeSizeChangedDelegate(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta);
	public delegate void SizeAfterHeightChangedDelegate(Size aSize, int aNewHeight, int aOldHeight, int aDelta);
	public delegate void SizeAfterWidthChangedDelegate(Size aSize, int aNewWidth, int aOldWidth, int aDelta);
	public delegate void SizeBeforeHeightChangedDelegate(Size aSize, int aNewHeight, int aOldHeight, int aDelta);
	public delegate void SizeBeforeWidthChangedDelegate(Size aSize, int aNewWidth, int aOldWidth, int aDelta);
	public delegate void StopWatchDelegate(StopWatch aStopWatch);
	public delegate void TextJustifierChangedDelegate();
	
	/// <summary>
	/// Two wrapping modes: breaking lines at words or at single characters.
	/// </summary>
	public enum TextWrap
	{
		Word,
		Character
	}
	
}
