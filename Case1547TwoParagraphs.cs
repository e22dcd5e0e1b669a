/*
 * Builds a fixed-width, bordered label on the control overlay that holds two paragraphs separated
 * by a blank line, centred by a CenterJustifier and drawn by a LabelMarginPainter. The text is
 * built up in a StringBuilder and assigned once.
 */
namespace melriNo
{
    [NotesAttribute]
    [CenterJustifierAttribute]
    public class Case1547TwoParagraphs : LabelCase
    {
        protected override void Test()
        {
            base.Test();

            Label label = new Label();

            label.Parent = ControlSystem.ControlOverlay;

            label.AutoSize.Width = false;

            label.FillColor = System.Drawing.Color.White;
            label.Border = new SolidBorder(System.Drawing.Color.Blue);
            label.Bounds.Location = new Point(8, 8);
            // Adds 300 to the label's starting width, so a starting width of 100 becomes 400.
            label.Bounds.Width += 300;

            System.Text.StringBuilder paragraphs = new System.Text.StringBuilder();

            paragraphs.Append("I CALL our world Flatland, not because we call it so, but to make its nature clearer to you, my happy readers, who are privileged to live in Space.");
            // Two line breaks in a row end the first paragraph and leave an empty line before the
            // second.
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append("Imagine a vast sheet of paper on which straight Lines, Triangles, Squares, Pentagons, Hexagons, and other figures, instead of remaining fixed in their places, move freely about, on or in the surface, but without the power of rising above or sinking below it, very much like shadows--only hard with luminous edges--and you will then have a pretty correct notion of my country and countrymen. Alas, a few years ago, I should have said \"my universe\": but now my mind has been opened to higher views of things.");

            // Text is set once from the finished builder, not after each append.
            label.Text = paragraphs.ToString();

            label.Justifier = new CenterJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
