/*
 * Base for ControlOverlay and DragOverlay. It starts at 10 by 10 at the origin, with a fixed
 * default fill color, until callers set Bounds and FillColor.
 */
using System.Drawing;

namespace melriNo {
    /// <summary>
    /// Root surface with a fill color, painted by the painter registered for its type, that holds
    /// top-level children.
    /// </summary>
    public class FormOverlay : Control, IChildren {
        Rectangle _Bounds;
        Children _Children;
        System.Drawing.Color _FillColor;
        ControlSystem _ControlSystem;

        public FormOverlay(ControlSystem aControlSystem) {
            _ControlSystem = aControlSystem;
            _Bounds = new Rectangle(0, 0, 10, 10);
            _Children = new Children();
            _FillColor = System.Drawing.Color.FromArgb(236, 233, 216);
        }
        protected override Bounds GetBounds() {
            return _Bounds;
        }
        public Rectangle Bounds {
            get {
                return _Bounds;
            }
            set {
                // Copies into the existing bounds object instead of replacing it, so anyone
                // holding the object from the getter or GetBounds sees the new values.
                _Bounds.Copy(value);
            }
        }
        public System.Drawing.Color FillColor {
            get {
                return _FillColor;
                }
            set {
                _FillColor = value;
                }
        }
        public override ControlSystem ControlSystem {
            get {
                return _ControlSystem;
                }
        }
        public Children Children {
            get {
                return _Children;
                }
        }
    }
}
