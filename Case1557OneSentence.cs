/*
 * Builds a fixed-width, bordered label on the control overlay holding one short sentence indented
 * by four leading spaces, laid out with a FullJustifier.
 */
namespace melriNo
{
    [NotesAttribute]
    [FullJustifierAttribute]
    [IndentedAttribute]
    public class Case1557OneSentence : LabelCase
    {
        protected override void Test()
        {
            // Base setup runs first, before the label is created.
            base.Test();

            Label label = new Label();

            label.Parent = ControlSystem.ControlOverlay;

            label.AutoSize.Width = false;

            label.FillColor = System.Drawing.Color.White;
            label.Border = new SolidBorder(System.Drawing.Color.Blue);
            label.Bounds.Location = new Point(8, 8);
            // Adds 300 to the starting width, so 100 becomes 400.
            label.Bounds.Width += 300;

            label.Text = "    I CALL our world Flatland.";

            label.Justifier = new FullJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
