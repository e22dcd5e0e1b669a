namespace melriNo
{
    /// <summary>
    /// Abstract base class for painting controls to the surface of the displayed form.
    /// </summary>
	public abstract class Painter
	{
        /// <summary>
        /// Paints the control.
        /// </summary>
        public abstract void Paint( Graphics aGraphics, Control aControl );

        /// <summary>
        /// Prepares to paint the control.
        /// </summary>
        public virtual void Prepare( Graphics aGraphics, Control aControl ){}

        /// <summary>
        /// Cleans up after painting the control.
        /// </summary>
        public virtual void Cleanup( Graphics aGraphics, Control aControl ){}
    }
}
