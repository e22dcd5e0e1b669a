/*
 * Repaints the whole control overlay, or erases one control, into the shared offscreen bitmap and
 * blasts that area. Through PaintDeck it also blasts the combined rectangle when cache mode ends.
 */
using System.Drawing;

namespace melriNo {
    public class FormBlaster : Blaster {
        private ControlOverlay _ControlOverlay;
        private DragOverlay _DragOverlay;

        public FormBlaster (CacheMode aCacheMode, ControlOverlay aControlOverlay, DragOverlay aDragOverlay) : base (aCacheMode) {
            _ControlOverlay = aControlOverlay;
            _DragOverlay = aDragOverlay;
        }
        public void Erase (Control aControl) {
            Rectangle _eraseRectangle = (Rectangle) ((IBounds) aControl).Bounds;
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                BackgroundPaintTube _tube = new BackgroundPaintTube();
                _tube.Paint(_graphics, aControl, _ControlOverlay, _eraseRectangle);
            }
            Blast(_eraseRectangle);
        }
        public void Paint () {
            // The overlay's full bounds are repainted, which covers every visible child control
            // that JigPaintTube finds inside them.
            Rectangle _paintRectangle = _ControlOverlay.Bounds;
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                JigPaintTube _tube = new JigPaintTube();
                _tube.Paint(_graphics, _paintRectangle, _ControlOverlay);
            }
            Blast(_paintRectangle);
        }
    }
}
