/*
 * Routes mouse input to MouseTraps registered per control. A trap that reports Captured after
 * handling an event becomes the current trap. It then receives every later move and button event
 * directly, without hit testing, until it stops capturing. Otherwise, moves and button downs go to
 * the trap of the control the HitTester returns for the point. A HotTrap, if set, sees every move
 * first. The last move, down and up points and the button flags are kept for queries.
 */
using System.Windows.Forms;
using System.Drawing;

namespace melriNo {
    public class Mouse {
        private HitTester _HitTester;
        /// <summary>
        /// The capturing trap, or null when no trap has capture.
        /// </summary>
        private MouseTrap _Trap;
        private MouseTrapCollection _Traps;
        private HotTrap _HotTrap;
        private bool _LeftButtonDown;
        private bool _RightButtonDown;
        /// <summary>
        /// These points are created once and updated in place by each event rather than replaced.
        /// </summary>
        Point _MouseMovePoint;
        Point _LeftMouseUpPoint;
        Point _RightMouseUpPoint;
        Point _LeftMouseDownPoint;
        Point _RightMouseDownPoint;
        
        public Mouse (ControlCollection aOverlays) {
            _HitTester = new HitTester(aOverlays);
            _Traps = new MouseTrapCollection();
            _MouseMovePoint = new Point();
            _LeftMouseUpPoint = new Point();
            _RightMouseUpPoint = new Point();
            _LeftMouseDownPoint = new Point();
            _RightMouseDownPoint = new Point();
        }
        public void Move (int aX, int aY) {
            _MouseMovePoint.X = aX;
            _MouseMovePoint.Y = aY;

            // The hot trap gets the move before capture routing, whether or not another trap has
            // capture.
            if (_HotTrap != null) {
                _HotTrap.Move(aX, aY);
            }

            if (_Trap != null) {
                _Trap.Move(aX, aY);
                // A trap that gives up capture on this move is dropped, but the move is not passed
                // on to the control under the point; that waits for the next event.
                if (! _Trap.Captured) {
                    _Trap = null;
                }
                return;
            }
            Control _control = _HitTester.Test(aX, aY);
            if (_control != null) {
                // Controls without a trap give null, and the event is ignored.
                MouseTrap _trap = _Traps[_control];
                if (_trap != null) {
                    _trap.Move(aX, aY);
                    // Capture can start on a move as well as on a button down.
                    if (_trap.Captured) {
                        _Trap = _trap;
                    }
                }
            }
        }
        /// <summary>
        /// The flag and point are recorded before routing, so a trap can read LeftDown and
        /// LeftMouseDownPoint from this Mouse during its call.
        /// </summary>
        public void LeftButtonDown (int aX, int aY) {
            _LeftButtonDown = true;
            _LeftMouseDownPoint.X = aX;
            _LeftMouseDownPoint.Y = aY;

            if (_Trap != null) {
                _Trap.LeftButtonDown(aX, aY);
                if (! _Trap.Captured) {
                    _Trap = null;
                }
                return;
            }

            Control _control = _HitTester.Test(aX, aY);
            if (_control != null) {
                MouseTrap _trap = _Traps[_control];
                if (_trap != null) {
                    _trap.LeftButtonDown(aX, aY);
                    if (_trap.Captured) {
                        _Trap = _trap;
                    }
                }
            }
        }
        /// <summary>
        /// Button ups are never hit tested: with no captured trap, the up only updates the flag and
        /// point.
        /// </summary>
        public void LeftButtonUp (int aX, int aY) {
            _LeftButtonDown = false;
            _LeftMouseUpPoint.X = aX;
            _LeftMouseUpPoint.Y = aY;

            if (_Trap != null) {
                _Trap.LeftButtonUp(aX, aY);
                if (! _Trap.Captured) {
                    _Trap = null;
                }
            }
        }
        /// <summary>
        /// Down then up at one point, so a trap that captures on the down also receives the up.
        /// </summary>
        public void LeftClick (int aX, int aY) {
            LeftButtonDown(aX, aY);
            LeftButtonUp(aX, aY);
        }
        public void RightButtonDown (int aX, int aY) {
            _RightButtonDown = true;
            _RightMouseDownPoint.X = aX;
            _RightMouseDownPoint.Y = aY;

            if (_Trap != null) {
                _Trap.RightButtonDown(aX, aY);
                if (! _Trap.Captured) {
                    _Trap = null;
                }
                return;
            }

            Control _control = _HitTester.Test(aX, aY);
            if (_control != null) {
                MouseTrap _trap = _Traps[_control];
                if (_trap != null) {
                    _trap.RightButtonDown(aX, aY);
                    if (_trap.Captured) {
                        _Trap = _trap;
                    }
                }
            }
        }
        public void RightButtonUp (int aX, int aY) {
            _RightMouseUpPoint.X = aX;
            _RightMouseUpPoint.Y = aY;
            _RightButtonDown = false;

            if (_Trap != null) {
                _Trap.RightButtonUp(aX, aY);
                if (! _Trap.Captured) {
                    _Trap = null;
                }
            }
        }
        public void RightClick (int aX, int aY) {
            RightButtonDown(aX, aY);
            RightButtonUp(aX, aY);
        }
        /// <summary>
        /// The trap learns its mouse before joining the collection; adding the same trap twice
        /// throws from MouseTrapCollection.
        /// </summary>
        public void AddTrap (MouseTrap aTrap) {
            aTrap.Mouse = this;
            _Traps.Add(aTrap);
        }
        /// <summary>
        /// Removing a trap that was never added throws from MouseTrapCollection, after its Mouse
        /// has already been cleared.
        /// </summary>
        public void RemoveTrap (MouseTrap aTrap) {
            aTrap.Mouse = null;
            _Traps.Remove(aTrap);
        }
        public HotTrap HotTrap {
            get {
                return _HotTrap;
            }
            set {
                // The old hot trap is switched Off before the new one is switched On; assigning
                // null only switches the old one off.
                if(_HotTrap != null) {
                    _HotTrap.Off();
                }
                _HotTrap = value;
                if(_HotTrap != null) {
                    _HotTrap.On();
                }
            }
        }
        public MouseTrap CurrentTrap {
            get {
                return _Trap;
            }
        }
        /// <summary>
        /// Query for whether the mouse left button is down or up.
        /// Set to true on a mouse left button down.
        /// Set to false on a mouse left button up.
        /// </summary>
        public bool LeftDown {
            get {
                return _LeftButtonDown;
            }
        }
        /// <summary>
        /// Query for whether the mouse right button is down or up.
        /// Set to true on a mouse right button down.
        /// Set to false on a mouse right button up.
        /// </summary>
        public bool RightDown {
            get {
                return _RightButtonDown;
            }
        }

        /// <summary>
        /// The current point of the most recent mouse move.
        /// </summary>
        public Point MouseMovePoint {
            get {
                return _MouseMovePoint;
            }
        }
        /// <summary>
        /// The point of the last left mouse up.
        /// </summary>
        public Point LeftMouseUpPoint {
            get {
                return _LeftMouseUpPoint;
            }
        }
        /// <summary>
        /// The point of the last right mouse up.
        /// </summary>
        public Point RightMouseUpPoint {
            get {
                return _RightMouseUpPoint;
            }
        }
        /// <summary>
        /// The point of the last left mouse down.
        /// </summary>
        public Point LeftMouseDownPoint {
            get {
                return _LeftMouseDownPoint;
            }
        }
        /// <summary>
        /// The point of the last right mouse down.
        /// </summary>
        public Point RightMouseDownPoint {
            get {
                return _RightMouseDownPoint;
            }
        }
    }
}
