/*
 * Redraws single controls into the shared offscreen bitmap and blasts the changed area. Erase
 * paints the background over a control's bounds so it vanishes. Paint redraws everything on the
 * control overlay within the control's FormClipped bounds.
 */
using System.Drawing;

namespace melriNo {
    public class ControlBlaster : Blaster {
        private ControlOverlay _ControlOverlay;
        private DragOverlay _DragOverlay;

        public ControlBlaster (CacheMode aCacheMode, ControlOverlay aControlOverlay, DragOverlay aDragOverlay) : base (aCacheMode) {
            _ControlOverlay = aControlOverlay;
            _DragOverlay = aDragOverlay;
        }
        public void Erase (Control aControl) {
            Rectangle _eraseRectangle = (Rectangle) ((IBounds) aControl).Bounds;
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                BackgroundPaintTube _tube = new BackgroundPaintTube();
                _tube.Paint(_graphics, aControl, _ControlOverlay, _eraseRectangle);
            }
            // Erase and Paint each blast the same rectangle they painted, so with cache mode on
            // both only add to the pending union.
            Blast(_eraseRectangle);
        }
        public void Paint (Control aControl) {
            Rectangle _paintRectangle = aControl.CalculatedBounds.FormClipped;
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                JigPaintTube _tube = new JigPaintTube();
                _tube.Paint(_graphics, _paintRectangle, _ControlOverlay);
            }
            Blast(_paintRectangle);
        }
    }
}
