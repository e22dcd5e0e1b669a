/*
 * A FormOverlay subtype with no members of its own; DragBlaster.Refresh paints it through
 * JigPaintTube.
 */
namespace melriNo {
    public class DragOverlay : FormOverlay {
        public DragOverlay (ControlSystem aControlSystem) : base (aControlSystem) {
        }
    }
}
