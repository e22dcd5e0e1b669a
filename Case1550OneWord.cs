/*
 * Builds a fixed-width, bordered label holding one word between pipe characters and lays it out
 * with a FullJustifier. The string contains no space, so there is no gap between words.
 */
namespace melriNo
{
    [NotesAttribute]
    [FullJustifierAttribute]
    public class Case1550OneWord : LabelCase
    {
        protected override void Test()
        {
            // Base setup runs first.
            base.Test();

            Label label = new Label();

            label.Parent = ControlSystem.ControlOverlay;

            label.AutoSize.Width = false;

            label.FillColor = System.Drawing.Color.White;
            label.Border = new SolidBorder(System.Drawing.Color.Blue);
            label.Bounds.Location = new Point(8, 8);
            label.Bounds.Width += 300;

            label.Text = "|Hello|";

            label.Justifier = new FullJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
