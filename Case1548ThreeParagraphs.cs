/*
 * Builds a fixed-width, bordered label on the control overlay with three paragraphs separated by
 * blank lines, centred with a CenterJustifier and drawn by a LabelMarginPainter given light blue.
 * The paragraphs are joined in a StringBuilder and assigned to Text in one step, after which the
 * justifier and painter are set.
 */
namespace melriNo
{
    [CenterJustifierAttribute]
    [NotesAttribute]
    public class Case1548ThreeParagraphs : LabelCase
    {
        protected override void Test()
        {
            // Base setup runs first, before the label is created.
            base.Test();

            Label label = new Label();

            label.Parent = ControlSystem.ControlOverlay;

            // Width auto-sizing is switched off, so the width set on Bounds below is not replaced
            // by one computed from the text.
            label.AutoSize.Width = false;

            label.FillColor = System.Drawing.Color.White;
            label.Border = new SolidBorder(System.Drawing.Color.Blue);
            label.Bounds.Location = new Point(8, 8);
            // Adds 300 to the starting width, so 100 becomes 400.
            label.Bounds.Width += 300;

            System.Text.StringBuilder paragraphs = new System.Text.StringBuilder();

            paragraphs.Append("I CALL our world Flatland, not because we call it so, but to make its nature clearer to you, my happy readers, who are privileged to live in Space.");
            // Each separator is two CarriageReturnLineFeed markups: the first ends the paragraph
            // and the second leaves an empty line.
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append("Imagine a vast sheet of paper on which straight Lines, Triangles, Squares, Pentagons, Hexagons, and other figures, instead of remaining fixed in their places, move freely about, on or in the surface, but without the power of rising above or sinking below it, very much like shadows--only hard with luminous edges--and you will then have a pretty correct notion of my country and countrymen. Alas, a few years ago, I should have said \"my universe\": but now my mind has been opened to higher views of things.");
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append(TextMarkups.CarriageReturnLineFeed);
            paragraphs.Append("In such a country, you will perceive at once that it is impossible that there should be anything of what you call a \"solid\" kind; but I dare say you will suppose that we could at least distinguish by sight the Triangles, Squares, and other figures, moving about as I have described them. On the contrary, we could see nothing of the kind, not at least so as to distinguish one figure from another. Nothing was visible, nor could be visible, to us, except Straight Lines; and the necessity of this I will speedily demonstrate.");

            // Text is assigned once from the finished builder.
            label.Text = paragraphs.ToString();

            label.Justifier = new CenterJustifier();

            label.Painter = new LabelMarginPainter(System.Drawing.Color.LightBlue);
        }
    }
}
