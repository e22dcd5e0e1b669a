/*
 * Creates one FormBounds and one FormClippedBounds for the control on first access and keeps them.
 * Each later property read returns that helper's Bounds, which recalculates on every read.
 */
namespace melriNo {
	public class CalculatedBounds {

		private Control _Control;

		private FormBounds _FormBounds;

		private FormClippedBounds _FormClippedBounds;

		public CalculatedBounds(Control aControl) {
			_Control = aControl;
		}

		public Rectangle Form {
			get {
				if (_FormBounds == null) {
					_FormBounds = new FormBounds(_Control);
				}
				return _FormBounds.Bounds;
			}
		}

		public Rectangle FormClipped {
			get {
				if (_FormClippedBounds == null) {
					_FormClippedBounds = new FormClippedBounds(_Control);
				}
				return _FormClippedBounds.Bounds;
			}
		}
	}
}
