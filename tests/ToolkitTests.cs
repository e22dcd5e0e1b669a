using System.Windows.Forms;
using melriNo;
using Xunit;

namespace melriNo.Tests
{
    public class ToolkitTests
    {
        [Fact]
        public void CenterJustifiedLabelWrapsAndReachesTheOffscreenBitmap()
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(300, 200);
            ControlSystem controlSystem = new ControlSystem();
            controlSystem.Form = form;

            Label label = new Label();
            label.Parent = controlSystem.ControlOverlay;
            label.AutoSize.Width = false;
            label.FillColor = System.Drawing.Color.White;
            label.Bounds.Location = new Point(20, 30);
            label.Bounds.Width = 120;
            label.Text = "I call our world Flatland, not because we call it so, but to make its nature clearer.";
            label.Justifier = new CenterJustifier();
            controlSystem.PaintDeck.FormBlaster.Paint();

            Assert.True(label.TextModel.Lines.Count > 1);
            System.Drawing.Bitmap offscreen = controlSystem.PaintDeck.Offscreen;
            Assert.Equal(System.Drawing.Color.White.ToArgb(), offscreen.GetPixel(22, 31).ToArgb());
            Assert.NotEqual(System.Drawing.Color.White.ToArgb(), offscreen.GetPixel(19, 31).ToArgb());
            controlSystem.Form = null;
            form.Dispose();
        }
    }
}
