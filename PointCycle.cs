/*
 * Holds four separate callback chains for a Point's coordinate changes: before and after for X,
 * and before and after for Y. Each Trigger method invokes its chain only when something is
 * subscribed, and each event accessor adds or removes handlers through Delegator. Every callback
 * receives the point that changed, so one cycle can serve several points.
 */
namespace melriNo {
	public class PointCycle {

		private PointBeforeXChangedDelegate _BeforeXChangedDelegate;

		private PointAfterXChangedDelegate _AfterXChangedDelegate;

		private PointBeforeYChangedDelegate _BeforeYChangedDelegate;

		private PointAfterYChangedDelegate _AfterYChangedDelegate;

		/// <summary>
		/// Runs before the point stores the new X, so handlers still read the old value from
		/// aPoint.X.
		/// </summary>
		public void TriggerBeforeXChanged(Point aPoint, int aNewX, int aOldX, int aDelta) {
			if (_BeforeXChangedDelegate != null) {
				_BeforeXChangedDelegate(aPoint, aNewX, aOldX, aDelta);
			}
		}

		public event PointBeforeXChangedDelegate BeforeXChanged {
			add {
				_BeforeXChangedDelegate = (PointBeforeXChangedDelegate)Delegator.Add(_BeforeXChangedDelegate, value);
			}
			remove {
				_BeforeXChangedDelegate = (PointBeforeXChangedDelegate)Delegator.Remove(_BeforeXChangedDelegate, value);
			}
		}

		/// <summary>
		/// Runs after storing, so aPoint.X already equals aNewX.
		/// </summary>
		public void TriggerAfterXChanged(Point aPoint, int aNewX, int aOldX, int aDelta) {
			if (_AfterXChangedDelegate != null) {
				_AfterXChangedDelegate(aPoint, aNewX, aOldX, aDelta);
			}
		}

		public event PointAfterXChangedDelegate AfterXChanged {
			add {
				_AfterXChangedDelegate = (PointAfterXChangedDelegate)Delegator.Add(_AfterXChangedDelegate, value);
			}
			remove {
				_AfterXChangedDelegate = (PointAfterXChangedDelegate)Delegator.Remove(_AfterXChangedDelegate, value);
			}
		}
		/// <summary>
		/// Follows the same before and after contract as the X pair, but for Y.
		/// </summary>
		public void TriggerBeforeYChanged(Point aPoint, int aNewY, int aOldY, int aDelta) {
			if (_BeforeYChangedDelegate != null) {
				_BeforeYChangedDelegate(aPoint, aNewY, aOldY, aDelta);
			}
		}

		public event PointBeforeYChangedDelegate BeforeYChanged {
			add {
				_BeforeYChangedDelegate = (PointBeforeYChangedDelegate)Delegator.Add(_BeforeYChangedDelegate, value);
			}
			remove {
				_BeforeYChangedDelegate = (PointBeforeYChangedDelegate)Delegator.Remove(_BeforeYChangedDelegate, value);
			}
		}

		public void TriggerAfterYChanged(Point aPoint, int aNewY, int aOldY, int aDelta) {
			if (_AfterYChangedDelegate != null) {
				_AfterYChangedDelegate(aPoint, aNewY, aOldY, aDelta);
			}
		}

		public event PointAfterYChangedDelegate AfterYChanged {
			add {
				_AfterYChangedDelegate = (PointAfterYChangedDelegate)Delegator.Add(_AfterYChangedDelegate, value);
			}
			remove {
				_AfterYChangedDelegate = (PointAfterYChangedDelegate)Delegator.Remove(_AfterYChangedDelegate, value);
			}
		}
	}
}
