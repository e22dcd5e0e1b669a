/*
 * Builds a fixed-width, bordered label whose text is four spaces followed by one word between pipe
 * characters, laid out by a FullJustifier. Leading-space indentation is exercised here with no gap
 * between words.
 */
namespace melriNo
{
    [FullJustifierAttribute]
    [NotesAttribute]
    [IndentedAttribute]
    public class Case1556OneWord : LabelCase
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

            label.Text = "    |Hello|";

            label.Justifier = new FullJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
