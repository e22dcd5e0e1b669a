/*
 * Fills a control overlay's bounds with its fill color in three steps. Prepare caches the overlay,
 * its bounds object and a new brush. Paint fills with them. Cleanup disposes the brush and drops
 * the references.
 */
using System.Drawing;

namespace melriNo {
    public class ControlOverlayPainter : Painter {
        ControlOverlay _ControlOverlay;
        Rectangle _FillRectangle;
        	System.Drawing.Brush _FillBrush;

        public ControlOverlayPainter () {
        }
        public override void Prepare(Graphics aGraphics, Control aControl) {
            // The cast fails for any control that is not a ControlOverlay.
            _ControlOverlay = (ControlOverlay) aControl;
            _FillRectangle = _ControlOverlay.Bounds;
            _FillBrush = new System.Drawing.SolidBrush(_ControlOverlay.FillColor);
        }
        /// <summary>
        /// Relies on Prepare having run since the last Cleanup; otherwise the brush is null or
        /// disposed.
        /// </summary>
        public override void Paint(Graphics aGraphics, Control aControl) {
            PaintFill(aGraphics);
        }
        public override void Cleanup(Graphics aGraphics, Control aControl){
            _FillRectangle = null;
            _FillBrush.Dispose();
            _FillBrush = null;
            _ControlOverlay = null;
        }
        private void PaintFill(Graphics aGraphics) {
            aGraphics.FillRectangle(_FillBrush, _FillRectangle);
        }
        public ControlOverlay ControlOverlay {
            get {
                return _ControlOverlay;
                }
        }
        public Rectangle FillRectangle {
            get {
                return _FillRectangle;
                }
        }
        public System.Drawing.Brush FillBrush {
            get {
                return _FillBrush;
                }
        }
    }
}
