/*
 * Watches the controls whose bounds intersect a given area and raises Changed when any of their
 * states changes. On takes a fresh snapshot of the overlapping controls and subscribes to each
 * state's Changed event; Off unsubscribes and drops the snapshot. The watched set is fixed when On
 * runs, so a control that later moves into the area is not watched until On is called again.
 */
namespace melriNo {

	public class JigSensor {

		private ControlCollection _Controls;

		private JigSensorChangedDelegate _ChangedDelegate;

		private ControlCollection _Overlaps;

		public JigSensor(ControlCollection aControls, Bounds aBounds) {
			_Controls = aControls;
			On(aBounds);
		}

		/// <summary>
		/// Tests each control's own Bounds, not its calculated form bounds.
		/// </summary>
		private ControlCollection FindOverlaps(Bounds aBounds) {
			ControlCollection result = new ControlCollection();
			foreach (Control control in _Controls) {
				Bounds bounds = control.Bounds;
				if (bounds.Intersects(aBounds)) {
					result.Add(control);
				}
			}
			return result;
		}

		/// <summary>
		/// Detaching at the first change means Changed fires at most once per call to On. It
		/// detaches before the subscribers run, so one that calls On again stays armed.
		/// </summary>
		private void ControlStateChangedHandler(Control aControl) {
			Off();
			TriggerChanged();
		}

		public void On(Bounds aBounds) {
			// Clears the previous subscriptions first, so re-arming never leaves handlers attached
			// to the old set.
			Off();
			_Overlaps = FindOverlaps(aBounds);
			foreach (Control control in _Overlaps) {
				ControlState controlState = control.State;
				controlState.Changed += ControlStateChangedHandler;
			}
		}

		public void Off() {
			if (_Overlaps != null) {
				foreach (Control control in _Overlaps) {
					ControlState controlState = control.State;
					controlState.Changed -= ControlStateChangedHandler;
				}
				_Overlaps.Clear();
				_Overlaps = null;
			}
		}

		protected void TriggerChanged() {
			if (_ChangedDelegate != null) {
				_ChangedDelegate();
			}
		}

		public event JigSensorChangedDelegate Changed {
			add {
				_ChangedDelegate = (JigSensorChangedDelegate)Delegator.Add(_ChangedDelegate, value);
			}
			remove {
				_ChangedDelegate = (JigSensorChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
			}
		}
	}
}
