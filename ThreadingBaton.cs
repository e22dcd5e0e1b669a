namespace melriNo {
	using System.Threading;

	public class ThreadingBaton {

		private AutoResetEvent _AutoResetEvent;

		private bool _Blocked;

		private bool _WaitOne;

		public ThreadingBaton() {
			_AutoResetEvent = new AutoResetEvent(false);
		}

		/// <summary>
		/// The first caller takes the baton without waiting; a caller arriving while it is held
		/// waits until Return sets the event.
		/// </summary>
		public void Take() {
			lock (this) {
				if (!_Blocked) {
					_Blocked = true;
					_WaitOne = false;
				}
				else {
					// The event is reset before the flag is raised, so a Return in between sets
					// it for this waiter rather than being cleared.
					_AutoResetEvent.Reset();
					_WaitOne = true;
					_AutoResetEvent.WaitOne();
				}
			}
		}

		public void Return() {
			if (_WaitOne) {
				_WaitOne = false;
				_AutoResetEvent.Set();
			}
			else {
				_Blocked = false;
			}
		}

		/// <summary>
		/// Waits for the baton and hands it straight on.
		/// </summary>
		public void Block() {
			Take();
			Return();
		}

		public AutoResetEvent AutoResetEvent {
			get {
				return _AutoResetEvent;
			}
		}

		public bool WaitOne {
			get {
				return _WaitOne;
			}
			set {
				_WaitOne = value;
			}
		}

		public bool Blocked {
			get {
				return _Blocked;
			}
			set {
				_Blocked = value;
			}
		}
	}
}
