using System;

namespace melriNo
{
    /// <summary>
    /// Base class intended to capture and handle mouse events.
    /// </summary>
	public class MouseTrap
	{
        /// <summary>
        /// True while the pointer is inside the control, or while an operation holds the pointer.
        /// </summary>
        private bool _Captured;
        private Control _Control;
        private Mouse _Mouse;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aControl"></param>
		public MouseTrap( Control aControl )
		{
            _Control = aControl;
		}


        /// <summary>
        /// Tells the trap whether it has captured the mouse and the operation is ongoing (i.e., the drag must continue even though the mouse is no longer in the control).
        /// </summary>
        /// <param name="aCaptured"></param>
        protected void SetCaptured( bool aCaptured )
        {
            // Only subclasses change capture; outside code can only read it.
            _Captured = aCaptured;
        }


        /// <summary>
        /// Delegate method for handling mouse move events.
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        public virtual void Move( int aX, int aY ){}

        /// <summary>
        /// Delegate method for handling left button down events.
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        public virtual void LeftButtonDown( int aX, int aY ){}

        /// <summary>
        /// Delegate method for handling left button up events.
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        public virtual void LeftButtonUp( int aX, int aY ){}

        /// <summary>
        /// Delegate method for handling right button down events.
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        public virtual void RightButtonDown( int aX, int aY ){}

        /// <summary>
        /// Delegate method for handling right button up events.
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        public virtual void RightButtonUp( int aX, int aY ){}


        /// <summary>
        /// Whether or not the trap has captured the mouse and the operation is ongoing (i.e., the drag must continue even though the mouse is no longer in the control).
        /// </summary>
        public bool Captured
        {
            get{return _Captured;}
        }

        /// <summary>
        /// The control used to trap the mouse.
        /// </summary>
        public Control Control
        {
            get{return _Control;}
        }

        /// <summary>
        /// The mouse instance managing the trap.
        /// </summary>
        public Mouse Mouse
        {
            // Set by the Mouse managing the trap; handlers that use Mouse need it assigned first.
            get{return _Mouse;}
            set{_Mouse = value;}
        }
    }
}
