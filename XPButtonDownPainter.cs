/*
 * Painter for the pressed state; Paint has an empty body, so nothing is drawn.
 */
namespace melriNo
{
	public class XPButtonDownPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
		
		}
	}
}
