/*
 * A rectangular pad painted with one fixed fill colour and a border that switches to
 * HotBorderColor while Hot is set. As in Stone, the constructor links the hot and visible holders
 * to the base State before Hot or Visible can be read. GetBounds returns the same _Bounds the
 * Bounds property exposes, and Copy runs the base copy before taking colours from another
 * StonePad.
 */
using System.Windows.Forms;
using System.Drawing;

namespace melriNo
{
	public class StonePad : Control
	{
		private Rectangle _Bounds;
		private HotProperty _HotProperty;
		private VisibleProperty _VisibleProperty;
		private Color _FillColor;
		private Color _BorderColor;
		private Color _HotBorderColor;

		public StonePad() : base()
		{
			_Bounds = new Rectangle(0, 0, 10, 10);
			// Only the fill gets a starting colour; both border colours stay at the default Color
			// value until set.
			_FillColor = Color.FromArgb(236, 233, 216);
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
			// Takes the border and hot border colours; throws InvalidCastException if the source
			// is not a StonePad.
			StonePad lSource = (StonePad)aSource;
			this.BorderColor = lSource._BorderColor;
			this.HotBorderColor = lSource._HotBorderColor;
		}

		public override void Paint(Graphics aGraphics)
		{
			Pen lBorderPen;

			Brush lFillBrush = new SolidBrush(_FillColor);

			// Fill is drawn first so the border line ends up on top of it. The Graphics is already
			// moved to the pad's origin.
			Rectangle lRectangle = new Rectangle(0, 0, _Bounds.Width, _Bounds.Height);
			aGraphics.FillRectangle(lFillBrush, lRectangle);

			// The hot state changes only the border pen, never the fill.
			if (this.Hot)
			{
				lBorderPen = new Pen(_HotBorderColor);
			}
			else
			{
				lBorderPen = new Pen(_BorderColor);
			}
			
			aGraphics.DrawRectangle(lBorderPen, lRectangle);
		}

		public Rectangle Bounds
		{
			get { return _Bounds ; }
			set { _Bounds.Copy(value); }
		}

		public Color FillColor
		{
			get { return _FillColor ; } 
			set { _FillColor = value ; }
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
