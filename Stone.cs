/*
 * A rectangular element that paints itself as a filled, bordered box, switching both its fill and
 * border colours to a hot pair while Hot is set. The constructor creates the hot and visible
 * holders and links each to the base State before Hot or Visible can be read, since those
 * properties only forward to the holders. GetBounds gives the base the same _Bounds that the
 * Bounds property exposes, and Copy takes the colour set from another Stone after the base copy
 * runs.
 */
using System.Windows.Forms;
using System.Drawing;

namespace melriNo
{
	public class Stone : Control
	{
		private Rectangle _Bounds;
		private HotProperty _HotProperty;
		private VisibleProperty _VisibleProperty;
		private Color _FillColor;
		private Color _HotFillColor;
		private Color _BorderColor;
		private Color _HotBorderColor;

		public Stone() : base()
		{
			// Default bounds are 10 by 10 at the origin; all four colours stay at the default
			// Color value until set.
			_Bounds = new Rectangle(0, 0, 10, 10);
			_HotProperty = new HotProperty();
			_HotProperty.ControlState = State;
			_VisibleProperty = new VisibleProperty();
			_VisibleProperty.ControlState = State;
		}

		protected override Bounds GetBounds()
		{
			return _Bounds;
		}

		public override void Copy(Control aSource)
		{
			base.Copy(aSource);
			// Throws InvalidCastException when the source is not a Stone.
			Stone lSource = (Stone)aSource;
			this.FillColor = lSource._FillColor;
			this.HotFillColor = lSource._HotFillColor;
			this.BorderColor = lSource._BorderColor;
			this.HotBorderColor = lSource._HotBorderColor;
		}

		public override void Paint(Graphics aGraphics)
		{
			Brush lFillBrush;
			Pen lBorderPen;
			// Fill and border switch together here; StonePad instead keeps one fill and switches
			// only its border.
			if (this.Hot)
			{
				lFillBrush = new SolidBrush(_HotFillColor);
				lBorderPen = new Pen(_HotBorderColor);
			}
			else
			{
				lFillBrush = new SolidBrush(_FillColor);
				lBorderPen = new Pen(_BorderColor);
			}
			
			// Fill goes before the border so the border line stays on top. The Graphics is already
			// moved to the stone's origin.
			Rectangle lRectangle = new Rectangle(0, 0, _Bounds.Width, _Bounds.Height);
			aGraphics.FillRectangle(lFillBrush, lRectangle);
			aGraphics.DrawRectangle(lBorderPen, lRectangle);
		}

		public Rectangle Bounds
		{
			get { return _Bounds ; }
			// Copies into the held rectangle rather than replacing _Bounds, so what GetBounds
			// returns reflects the new bounds.
			set { _Bounds.Copy(value); }
		}

		public Color BorderColor
		{
			get { return _BorderColor ; } 
			set { _BorderColor = value ; }
		}

		public Color HotBorderColor
		{
			get { return _HotBorderColor ; } 
			set { _HotBorderColor = value ; }
		}

		public Color FillColor
		{
			get { return _FillColor ; } 
			set { _FillColor = value ; }
		}

		public Color HotFillColor
		{
			get { return _HotFillColor ; } 
			set { _HotFillColor = value ; }		
		}
		
		public bool Hot
		{
			get { return _HotProperty.Hot; }
			set { _HotProperty.Hot = value; }
		}

		public bool Visible
		{
			get { return _VisibleProperty.Visible; }
			set { _VisibleProperty.Visible = value; }
		}
	}
}
