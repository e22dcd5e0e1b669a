/*
 * A FormOverlay subtype with no members of its own, kept distinct from DragOverlay by type.
 */
namespace melriNo {
    public class ControlOverlay : FormOverlay {
        public ControlOverlay (ControlSystem aControlSystem) : base (aControlSystem) {
        }
    }
}
