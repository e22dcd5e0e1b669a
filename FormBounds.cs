/*
 * Computes a control's rectangle in form coordinates by adding the parent's form location to the
 * control's own location, which recurses up through every parent. A control without a parent keeps
 * its own location.
 */
namespace melriNo {

	public class FormBounds : ReadOnlyBounds {

		public FormBounds(Control aControl)
			: base(aControl) {
		}

		protected override void Calculate() {
			var bounds = (Rectangle)Control.Bounds;
			var location = bounds.Location.Clone();
			if (Control.Parent != null) {
				var parentLocation = Control.Parent.CalculatedBounds.Form.Location;
				location.Offset(parentLocation.X, parentLocation.Y);
			}
			Bounds.Location = location;
			Bounds.Size = bounds.Size;
		}
	}
}
