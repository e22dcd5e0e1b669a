namespace melriNo {

	public class HotTrap : MouseEventAdapter {

		private bool _InBounds;

		public HotTrap(Control aControl) {
			Control = aControl;
		}

		public override bool MouseMovedHandler(MouseEventArgs aArgs) {
			bool result = false;
			var formBounds = Control.CalculatedBounds.FormClipped;
			var position = aArgs.Position;
			bool inBounds = formBounds.Contains(position);
			// Only crossing the clipped edge sets HotProperty and returns true; moves that stay
			// inside or outside return false.
			if (_InBounds != inBounds) {
				_InBounds = inBounds;
				result = true;
				((HotProperty)Control.State[typeof(HotProperty)]).Value = inBounds;
			}
			return result;
		}
	}
}
