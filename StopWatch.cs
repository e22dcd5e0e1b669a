/*
 * Raises Buzz every Interval milliseconds from a System.Threading.Timer, so handlers run on a
 * thread-pool thread, not the UI thread; Player uses BeginInvoke to get back. Start repeats until
 * Stop, and setting Interval while running restarts the count.
 */
namespace melriNo
{
	/// <summary>
	/// This class buzzes each time its threaded
	/// timer goes off.
	/// </summary>
	public class StopWatch
	{
		private System.Threading.Timer _Timer;
		private int _Interval;

		/// <summary>
		/// In Milliseconds.
		/// </summary>
		public static int DefaultInterval = 500;

		public StopWatch()
		{
			// DefaultInterval is read here, so changing it affects only later instances.
			_Interval = DefaultInterval;
		}

		//
		// Methods
		//

		private void TimerCallback(object aState)
		{
			// A callback that arrives after Stop has cleared _Timer raises nothing.
			if (_Timer != null)
			{
				TriggerBuzz(this);
			}
		}

		public void Start()
		{
			// Due time and period are both Interval, so the first buzz comes one full interval
			// after Start.
			_Timer = new System.Threading.Timer(
				new System.Threading.TimerCallback(this.TimerCallback),
				null,
				_Interval,
				_Interval);
		}

		public void Stop()
		{
			_Timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
			_Timer.Dispose();
			_Timer = null;
		}

		/// <summary>
		/// Get/Set the interval in milliseconds between buzzes.
		/// </summary>
		public int Interval
		{
			set
				{
					_Interval = value;

					// When stopped, the new value only waits for the next Start, as Player does
					// between Stop and Start.
					if (_Timer != null)
					{
						_Timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
						_Timer.Dispose();
						_Timer = new System.Threading.Timer(
							new System.Threading.TimerCallback(this.TimerCallback),
							null,
							_Interval,
							_Interval);

					}
				}
			get
				{
					return _Interval;
				}
		}

		//
		// EVENTS
		//

		private StopWatchDelegate _BuzzDelegate;


		private void TriggerBuzz(StopWatch aStopWatch)
		{
			if (_BuzzDelegate != null)
			{
				_BuzzDelegate(aStopWatch);
			}
		}



		public event StopWatchDelegate Buzz
		{
			add
			{
				_BuzzDelegate = (StopWatchDelegate) Delegator.Add(_BuzzDelegate, value);
			}

			remove
			{
				_BuzzDelegate = (StopWatchDelegate) Delegator.Remove(_BuzzDelegate, value);
			}
		}

	}
}
