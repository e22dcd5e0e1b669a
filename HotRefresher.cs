/*
 * Ties a control's HotProperty to repainting. While on, each change of the property repaints the
 * control through the paint deck, and a HotTrap for the control stays registered with the mouse.
 */
namespace melriNo {

	public class HotRefresher {

		private ControlSystem _ControlSystem;

		private HotProperty _HotProperty;

		private HotTrap _HotTrap;

		public HotRefresher(ControlSystem aControlSystem, Control aControl) {
			_ControlSystem = aControlSystem;
			// Expects the control's state to hold a HotProperty under its type key.
			_HotProperty = (HotProperty)aControl.State[typeof(HotProperty)];
			_HotTrap = new HotTrap(aControl);
			On();
		}

		public void On() {
			_HotProperty.AfterChanged += HotPropertyAfterChangedHandler;
			_ControlSystem.Mouse.AddTrap(_HotTrap);
		}

		public void Off() {
			_HotProperty.AfterChanged -= HotPropertyAfterChangedHandler;
			_ControlSystem.Mouse.RemoveTrap(_HotTrap);
		}

		private void HotPropertyAfterChangedHandler(ControlProperty aControlProperty) {
			_ControlSystem.PaintDeck.ControlBlaster.Paint(aControlProperty.Control);
		}


	}
}
