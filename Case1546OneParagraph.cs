/*
 * Builds one fixed-width, bordered label on the control overlay, fills it with a single long
 * sentence and lays it out with a CenterJustifier, so that one wrapped paragraph can be checked.
 */
namespace melriNo
{
    [NotesAttribute]
    [CenterJustifierAttribute]
    public class Case1546OneParagraph : LabelCase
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
            // Adds 300 to the label's starting width, so a starting width of 100 becomes 400.
            label.Bounds.Width += 300;

            label.Text = "I CALL our world Flatland, not because we call it so, but to make its nature clearer to you, my happy readers, who are privileged to live in Space.";

            label.Justifier = new CenterJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
