namespace melriNo {

	/// <summary>
	/// Base for per-control state values; it only records which control owns it.
	/// </summary>
	public class ControlProperty {

		private Control _Control;

		public ControlProperty(Control aControl) {
			_Control = aControl;
		}

		public Control Control {
			get {
				return _Control;
			}
		}
	}
}
