/*
 * Caches a rectangle that subclasses refill in Calculate on every read of Bounds. The _Calculating
 * flag makes a re-entrant read during calculation return the current rectangle instead of
 * recursing without end.
 */
namespace melriNo {
	public class ReadOnlyBounds {

		private Control _Control;

		private Rectangle _Bounds;

		private bool _Calculating;

		public ReadOnlyBounds(Control aControl) {
			_Control = aControl;
			_Bounds = new Rectangle();
		}

		protected Control Control {
			get {
				return _Control;
			}
		}

		protected virtual void Calculate() {
		}

		public Rectangle Bounds {
			get {
				if (!_Calculating) {
					_Calculating = true;
					try {
						Calculate();
					}
					finally {
						_Calculating = false;
					}
				}
				return _Bounds;
			}
			set {
				_Bounds.Copy(value);
			}
		}
	}
}
