using System.Windows.Forms;
using System.Drawing;

namespace melriNo
{
	public class XPButtonNormalPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
			// The cast throws for any control that is not an XPButton.
			Rectangle r = ((XPButton)aControl).Bounds;
			aGraphics.FillRectangle(Brushes.Aqua,r);
		}
	}
}
