using System;

namespace melriNo {
    /// <summary>
    /// Marks its control hot while the mouse is over the control's form-clipped bounds.
    /// </summary>
    public class HotTrap : MouseTrap {
        private HotProperty _HotProperty;
        
        public HotTrap (Control aControl) : base (aControl) {
            _HotProperty = (HotProperty) ((IControlState) aControl).State[typeof(HotProperty)];
        }
        public override void Move(int aX, int aY) {
            if (this.Control.CalculatedBounds.FormClipped.Contains(aX, aY)) {
                // Assigning through Mouse turns the previous hot trap off before this one goes on;
                // a trap that is already hot stays on.
                if (this.Mouse.HotTrap != this) {
                    this.Mouse.HotTrap = this;
                }
            } else {
                // Only clear when this trap is the current one, so another trap's hot state is
                // left alone.
                if (this.Mouse.HotTrap == this) {
                    this.Mouse.HotTrap = null;
                }
            }
        }
        public void On() {
            if (! _HotProperty.Hot) {
                _HotProperty.Hot = true;
            }
        }
        public void Off() {
            if (_HotProperty.Hot) {
                _HotProperty.Hot = false;
            }
        }
    }
}
