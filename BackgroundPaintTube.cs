/*
 * Repaints what lies behind one control inside a rectangle, so that the control disappears from
 * the drawing. The overlay's own fill goes down first. Then each visible control listed before the
 * given control among the overlay's children, and overlapping the rectangle, is painted on top.
 * FindOverlaps picks those controls, and Paint clips, translates and paints each one in turn; only
 * those controls themselves are drawn, not their children.
 */
using System;
using System.Drawing;

namespace melriNo {
    public class BackgroundPaintTube {
        /// <summary>
        /// Only indexes below aControl's own position are scanned. With children [A, B, C] and
        /// aControl C, the candidates are A and B, and aControl itself is not drawn.
        /// </summary>
        private ControlCollection FindOverlaps (Control aControl, ControlCollection aControls, Bounds aBounds) {
            ControlCollection _rv = new ControlCollection();
            int _controlIndex = aControls.IndexOf(aControl);
            for (int _index = 0; _index < _controlIndex; _index++) {
                Control _control = aControls[_index];
                if(VisibleProperty.IsVisible(_control)) {
                    Bounds _bounds = ((IBounds) _control).Bounds;
                    if (_bounds.Intersects(aBounds)){ _rv.Add(_control);
                    }
                }
            }
            return _rv;
        }
        public void Paint (Graphics aGraphics, Control aControl, ControlOverlay aControlOverlay, Rectangle aRectangle) {
            ControlCollection _controls = ((IChildren) aControlOverlay).Children.Controls;
            ControlCollection _overlaps = FindOverlaps(aControl, _controls, aRectangle);
            aGraphics.Clip = aRectangle;
            aControlOverlay.Paint(aGraphics);
            foreach (Control _control in _overlaps) {
                // Controls paint with the origin at their bounds' top-left, as in JigPaintTube.
                aGraphics.Save();
                try {
                    aGraphics.TranslateTransform(((Rectangle) ((IBounds) _control).Bounds).Location);
                    _control.Paint(aGraphics);
                } finally {
                    aGraphics.Restore();
                }
            }
        }
    }
}
