/*
 * Runs label and button cases from the application and inspects their results directly. It checks
 * word positions in a full-justified single-line paragraph, the XP button's recorded state, and
 * pixels of the test form after a case paints. Each test first calls TestProgram.Start for a fresh
 * test form.
 */
using System.Drawing;
using melriNo;
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class DrawingTests
    {
        private class OneSentenceProbe : Case1551OneSentence
        {
            public Label Label;

            protected override void Test()
            {
                base.Test();
                // Keeps the first overlay child once the case has built it, because the test reads
                // its text model after Run returns.
                Label = (Label)ControlSystem.ControlOverlay.Children.Controls[0];
            }
        }

        [Fact]
        public void FullJustifiedOneLineParagraphKeepsItsNaturalSpacing()
        {
            TestProgram.Start();
            OneSentenceProbe oneSentence = new OneSentenceProbe();

            oneSentence.Run(false, null, new MatchLog());

            PlainText.Line line = oneSentence.Label.TextModel.Lines[0];
            Assert.True(line.EndOfParagraph);
            // Each word must start exactly where the previous one ends, which means no widening
            // gap was spread between the words on this end-of-paragraph line.
            for (int i = 1; i < line.Words.Count; i++)
            {
                Assert.Equal(line.Words[i - 1].Right, line.Words[i].Left);
            }
        }

        [Fact]
        public void XPButtonCaseDrawsTheNormalButtonAtItsPlace()
        {
            TestProgram.Start();
            XPButtonCase xpButtonCase = new XPButtonCase();

            xpButtonCase.Run(false, null, new MatchLog());

            Assert.Null(xpButtonCase.Error);
            XPButtonCaseState button = ((IXPButtonCaseStateCollection)xpButtonCase.CurrentState).States[0];
            Assert.Equal("XPButton", button.ControlType);
            Assert.Equal(8, ((ILeft)button).Left);
            Assert.Equal(8, ((ITop)button).Top);
            ColorCollection colors = ((IColorCollection)button).Colors;
            Assert.Equal(16, colors.Count);
            for (int i = 0; i < colors.Count; i++)
            {
                Assert.Equal(Color.Aqua.ToArgb(), colors[i].ToArgb());
            }
        }

        [Fact]
        public void TestFormRepaintShowsWhatTheCaseDrew()
        {
            TestProgram.Start();

            new Case1550OneWord().Run(false, null, new MatchLog());

            // The bitmap matches the 492 by 465 client size that TestProgram gives the form.
            using (Bitmap shown = new Bitmap(492, 465))
            {
                TestingServices.TestForm.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, 492, 465));
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(8, 8).ToArgb());
                Assert.Equal(Color.LightBlue.ToArgb(), shown.GetPixel(10, 10).ToArgb());
            }
        }
    }
}
