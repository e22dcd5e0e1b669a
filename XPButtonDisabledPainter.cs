/*
 * Painter for the disabled state; Paint has an empty body, so nothing is drawn.
 */
namespace melriNo
{
	public class XPButtonDisabledPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
		
		}
	}
}
