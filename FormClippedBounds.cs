namespace melriNo {

	public class FormClippedBounds : ReadOnlyBounds {

		public FormClippedBounds(Control aControl)
			: base(aControl) {
		}

		protected override void Calculate() {
			// Границы контрола пересекаются с обрезанными границами родителя,
			//  перенесёнными в систему координат родителя. Затем результат
			//  смещается на положение родителя в форме.
			Bounds = (Rectangle)Control.Bounds;
			if (Control.Parent != null) {
				// The clone keeps the offset below from moving the parent's own clipped rectangle.
				Rectangle parentRectangle = Control.Parent.CalculatedBounds.FormClipped.Clone();
				Point offset = Control.Parent.CalculatedBounds.Form.Location;
				parentRectangle.Location.Offset(-offset.X, -offset.Y);
				Bounds.Intersection(parentRectangle);
				Bounds.Location.Offset(offset.X, offset.Y);
			}
		}
	}
}
