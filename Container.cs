namespace melriNo
{
    /// <summary>
    /// Defines the behavior and appearance of a container.
    /// </summary>
	public class Container : Control, IChildren
	{
        /// <summary>
        /// Bounds starts at 100 by 100; position is left at the Rectangle default.
        /// </summary>
        private Rectangle _Bounds;
        private Children _Children;
        private HotProperty _HotProperty;
        private VisibleProperty _VisibleProperty;
        private System.Drawing.Color _FillColor;
        private System.Drawing.Color _HotFillColor;

        /// <summary>
        /// Constructor
        /// </summary>
		public Container()
		{
            _Children = new Children();
            _Bounds = new Rectangle();
            _Bounds.Size = new Size( 100, 100 );

            // Hot and visible flags are registered with the control state so they take part in
            // Copy and state change notification.
            _HotProperty = new HotProperty();
            // Must be set after the base constructor has created State, which is guaranteed
            // because base constructors run first.
            _HotProperty.ControlState = State;

            _VisibleProperty = new VisibleProperty();
            _VisibleProperty.ControlState = State;
        }


        /// <summary>
        /// Returns the bounds.
        /// </summary>
        /// <returns></returns>
        protected override Bounds GetBounds()
        {
            return _Bounds;
        }

        /// <summary>
        /// The bounds.
        /// </summary>
        public Rectangle Bounds
        {
            get{return _Bounds;}
        }

        /// <summary>
        /// The fill color.
        /// </summary>
        public System.Drawing.Color FillColor
        {
            get{return _FillColor;}
            set{_FillColor = value;}
        }

        /// <summary>
        /// The fill color when the container is hot.
        /// </summary>
        public System.Drawing.Color HotFillColor
        {
            get{return _HotFillColor;}
            set{_HotFillColor = value;}
        }

        /// <summary>
        /// Whether or not the container is hot.
        /// </summary>
        public bool Hot
        {
            get{return _HotProperty.Hot;}
            set{_HotProperty.Hot = value;}
        }

        /// <summary>
        /// Whether or not the container is visible.
        /// </summary>
        public bool Visible
        {
            get{return _VisibleProperty.Visible;}
            set{_VisibleProperty.Visible = value;}
        }


        /// <summary>
        /// The set of children controls owned by the container.  Implements the IChildren interface.
        /// </summary>
        Children IChildren.Children
        {
            // Implemented explicitly, so Control.Parent reaches the children only through the
            // IChildren cast.
            get{return _Children;}
        }
    }
}
