using System.Windows.Forms;
using System.Drawing;

namespace melriNo
{
	public class XPButtonNormalPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
			// The cast throws for any control that is not an XPButton. The Graphics is already
			// moved to the button's origin.
			Rectangle r = new Rectangle(0, 0, ((XPButton)aControl).Bounds.Width, ((XPButton)aControl).Bounds.Height);
			aGraphics.FillRectangle(Brushes.Aqua,r);
		}
	}
}
