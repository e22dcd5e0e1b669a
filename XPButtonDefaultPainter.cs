/*
 * Draws the default state by handing the graphics and control to a new
 * XPBlueDefaultXPButtonPainter.
 */
namespace melriNo
{
	public class XPButtonDefaultPainter : Painter
	{
		public override void Paint(Graphics aGraphics,Control aControl)
		{
			new XPBlueDefaultXPButtonPainter().Paint(aGraphics,aControl);
		}
	}
}
