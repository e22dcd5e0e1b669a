/*
 * A counting semaphore built on the object's monitor: P waits while the count is zero or less and
 * then takes one, and V adds one and wakes one waiter. AddOne and WaitOne are aliases for V and P.
 */
namespace melriNo {
	using System;
	using System.Threading;

	public class Semaphore {

		private int _count;

		public Semaphore()
			: this(1) {
		}

		public Semaphore(int count) {
			if (count < 0) throw new ArgumentException("Semaphore must have a count of at least 0.", "count");
			_count = count;
		}

		public void AddOne() {
			V();
		}

		public void WaitOne() {
			P();
		}

		public void P() {
			lock (this) {
				while (_count <= 0) Monitor.Wait(this);
				_count--;
			}
		}

		public void V() {
			lock (this) {
				_count++;
				Monitor.Pulse(this);
			}
		}

		public void Reset(int count) {
			lock (this) {
				_count = count;
				// Every waiter rechecks the new count.
				Monitor.PulseAll(this);
			}
		}
	}
}
