/*
 * Painter for the hot state; Paint has an empty body, so nothing is drawn.
 */
namespace melriNo
{
	public class XPButtonHotPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
		}
	}
}
