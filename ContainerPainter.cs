namespace melriNo
{
    /// <summary>
    /// The specific Control Painter for Container controls.
    /// </summary>
	public class ContainerPainter : Painter
	{
        private Container _Container;
        private Rectangle _FillRectangle;
        private System.Drawing.Brush _FillBrush;

        /// <summary>
        /// Prepares to paint the container, building the fill rectangle and brush objects.
        /// </summary>
        public override void Prepare( Graphics aGraphics, Control aControl )
        {
            // The cast throws if this painter is assigned to something other than a Container.
            _Container = (Container)aControl;
            // The fill starts at 0,0 rather than at the container position, so the Graphics is
            // expected to be already translated to the container origin.
            _FillRectangle = new Rectangle( 0, 0, _Container.Bounds.Width, _Container.Bounds.Height );

            // The colour is chosen once per paint, so a change to Hot shows only after the next
            // Paint.
            if ( _Container.Hot )
            {
                _FillBrush = new System.Drawing.SolidBrush( _Container.HotFillColor );
            }
            else
            {
                _FillBrush = new System.Drawing.SolidBrush( _Container.FillColor );
            }
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        public override void Paint( Graphics aGraphics, Control aControl )
        {
            PaintFill( aGraphics );
        }

        /// <summary>
        /// Cleans up after painting the control, releasing resources.
        /// </summary>
        public override void Cleanup( Graphics aGraphics, Control aControl )
        {
            // Fields are cleared after every paint, so the Container, FillRectangle and FillBrush
            // properties read null outside a paint cycle.
            _Container = null;
            _FillRectangle = null;
            _FillBrush.Dispose();
            _FillBrush = null;
        }


        /// <summary>
        /// Facilitates the painting of the container's fill area.
        /// </summary>
        /// <param name="aGraphics"></param>
        private void PaintFill(Graphics aGraphics)
        {
            // Relies on Prepare having set the brush and rectangle for this same paint.
            aGraphics.FillRectangle( _FillBrush, _FillRectangle );
        }

        /// <summary>
        /// The container being painted.
        /// </summary>
        public Container Container
        {
            get{return _Container;}
        }

        /// <summary>
        /// The fill rectangle to be used when painting the container's fill area.
        /// </summary>
        public Rectangle FillRectangle
        {
            get{return _FillRectangle;}
        }

        /// <summary>
        /// The brush to be used when painting the container's fill area.
        /// </summary>
        public System.Drawing.Brush FillBrush
        {
            get{return _FillBrush;}
        }
    }
}
