/*
 * Finds the topmost control under a form point. It walks each collection from last to first and
 * descends into children, so later and nested controls win over earlier ones.
 */
namespace melriNo {

	public class HitTester {

		private ControlCollection _Controls;

		public HitTester(ControlCollection aControls) {
			_Controls = aControls;
		}

		private Control Test(Control aControl, int aX, int aY) {
			Control result = null;
			var bounds = aControl.CalculatedBounds.FormClipped;
			if (bounds.Contains(aX, aY)) {
				if (aControl is IChildren) {
					var children = ((IChildren)aControl).Children.Controls;
					result = Test(children, aX, aY);
				}
				// A child hit takes precedence. A FormOverlay is never returned itself, so a point
				// over an overlay with no child hit falls through to earlier siblings.
				if (result == null && !(aControl is FormOverlay)) {
					result = aControl;
				}
			}
			return result;
		}

		private Control Test(ControlCollection aControls, int aX, int aY) {
			Control result = null;
			// The loop stops at the first hit.
			for (int i = aControls.Count - 1; result == null && i > -1; i--) {
				Control control = aControls[i];
				result = Test(control, aX, aY);
			}
			return result;
		}

		public Control Test(int aX, int aY) {
			return Test(_Controls, aX, aY);
		}

		public ControlCollection Controls {
			get {
				return _Controls;
			}
		}
	}
}
