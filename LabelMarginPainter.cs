/*
 * Paints a label as its base painter does, then fills the margin, the ring between the border and
 * the inner bounds, with one color.
 */
using System.Drawing;

namespace melriNo {
    public class LabelMarginPainter : LabelPainter {
        private System.Drawing.Color _MarginColor;
        
        public LabelMarginPainter(System.Drawing.Color aMarginColor) {
            _MarginColor = aMarginColor;
        }
        public override void Paint (Graphics aGraphics, Control aControl) {
            base.Paint(aGraphics, aControl);

            aGraphics.Save();

            // Coordinates are local to the label, with its top-left at 0,0. With bounds of 100 by
            // 40 and border thickness 2, the fill rectangle is at 2,2 and sized 96 by 36.
            int _width = this.Label.Bounds.Width - this.Label.Border.Thickness * 2;
            int _height = this.Label.Bounds.Height - this.Label.Border.Thickness * 2;
            System.Drawing.Rectangle _bounds = new System.Drawing.Rectangle(this.Label.Border.Thickness, this.Label.Border.Thickness, _width, _height);

            System.Drawing.Rectangle _clipRectangle = new System.Drawing.Rectangle(this.InnerBounds.Left, this.InnerBounds.Top, this.InnerBounds.Width, this.InnerBounds.Height);
            // Excluding InnerBounds leaves only the margin ring to be filled; the Restore below
            // removes this clip.
            aGraphics.WindowsGraphics.SetClip(_clipRectangle, System.Drawing.Drawing2D.CombineMode.Exclude);

            System.Drawing.Brush _fillBrush = new System.Drawing.SolidBrush(_MarginColor);
            aGraphics.WindowsGraphics.FillRectangle(_fillBrush, _bounds);
            _fillBrush.Dispose();

            aGraphics.Restore();

        }
    }
}
