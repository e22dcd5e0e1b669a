/*
 * A Painter whose Paint draws nothing, leaving its other members inherited.
 */
namespace melriNo {
    public class NullPainter : Painter {
        public override void Paint(Graphics aGraphics, Control aControl) {
        }
    }
}
