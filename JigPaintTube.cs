/*
 * Repaints a form overlay and its visible controls within one rectangle, the jig, into a Graphics.
 * Paint clips to the jig and paints the overlay. For each visible top-level control overlapping
 * the jig, it clips to their intersection, moves the origin to the control's top-left and paints
 * it. PaintChildren and PaintControl then recurse through nested children in the same way. Each
 * step saves state first and restores it after, so one control's clip and translation do not reach
 * its siblings.
 */
using System.Drawing;

namespace melriNo {
    public class JigPaintTube {
        private void PaintControl (Graphics aGraphics, Control aControl) {
            aGraphics.Save();			// make a connection to scoped graphics state
            try {
                Rectangle _bounds = (Rectangle) ((IBounds) aControl).Bounds;
                // A child is clipped to what its parent left visible; if nothing remains, the
                // child is skipped along with its whole subtree.
                Rectangle _clip = Rectangle.Intersection(_bounds, aGraphics.Clip);
                if (!_clip.IsEmpty) {
                    aGraphics.Clip = _clip;
                    aGraphics.TranslateTransform(_bounds.Location);
                    aControl.Paint(aGraphics);
                    if (aControl is IChildren) {
                        PaintChildren(aGraphics, aControl);
                    }
                }
            } finally {
                aGraphics.Restore();
            }		// terminate connection to scoped graphics state
        }
        private void PaintChildren (Graphics aGraphics, Control aParent) {
            Children _children = ((IChildren) aParent).Children;
            foreach (Control _child in _children.Controls) {
                if (VisibleProperty.IsVisible(_child))
                    PaintControl(aGraphics, _child);
            }
        }
        /// <summary>
        /// Unlike BackgroundPaintTube's version, every visible control is a candidate, not only
        /// those listed before a given one.
        /// </summary>
        private ControlCollection FindOverlaps (ControlCollection aControls, Bounds aBounds) {
            ControlCollection _rv = new ControlCollection();
            foreach (Control _child in aControls) {
                if (VisibleProperty.IsVisible(_child)) {
                    Bounds _childBounds = ((IBounds) _child).Bounds;
                    if (_childBounds.Intersects(aBounds)) {
                        _rv.Add(_child);
                    }
                }
            }
            return _rv;
        }
        public void Paint (Graphics aGraphics, Rectangle aJigRectangle, FormOverlay aFormOverlay) {
            aGraphics.Save();			// make a connection to scoped graphics state
            try {
                aGraphics.Clip = aJigRectangle;
                aFormOverlay.Paint(aGraphics);
                ControlCollection _children = ((IChildren) aFormOverlay).Children.Controls;
                ControlCollection _overlaps = FindOverlaps(_children, aJigRectangle);
                foreach (Control _child in _overlaps) {
                    if (VisibleProperty.IsVisible(_child)) {
                        aGraphics.Save();		// make a connection to scoped graphics state
                        Rectangle _bounds = (Rectangle) ((IBounds) _child).Bounds;
                        // The clip is the part of the control inside the jig, so a control lying
                        // partly outside the jig is not painted beyond it.
                        Rectangle _intersection = Rectangle.Intersection(_bounds, aJigRectangle);
                        aGraphics.Clip = _intersection;
                        aGraphics.TranslateTransform(_bounds.Location);
                        _child.Paint(aGraphics);
                        if (_child is IChildren) {
                            PaintChildren(aGraphics, _child);
                        }
                        aGraphics.Restore();	// terminate connection to scoped graphics state
                    }
                }
            } finally {
                aGraphics.Restore();
            }	// terminate connection to scoped graphics state
        }
    }
}
