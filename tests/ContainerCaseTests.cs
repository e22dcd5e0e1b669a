/*
 * Runs a red container case through AncestorCheck and checks the saved state's left of 20 and red
 * first color. A green variant then shows that the saved state matches a rerun of the same case,
 * while the changed case is reported with a difference starting with "Color: ".
 */
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class ContainerCaseTests
    {
        private class RedContainer : ContainerCase
        {
            /// <summary>
            /// GreenContainer replaces this in its constructor, before Test reads it, so the two
            /// cases differ only in their fill.
            /// </summary>
            protected System.Drawing.Color Fill = System.Drawing.Color.Red;

            protected override void Test()
            {
                base.Test();
                Container container = new Container();
                container.Bounds.Location = new Point(20, 20);
                container.FillColor = Fill;
                container.Parent = ControlSystem.ControlOverlay;
                ControlSystem.PaintDeck.FormBlaster.Paint();
            }
        }

        private class GreenContainer : RedContainer
        {
            public GreenContainer() { Fill = System.Drawing.Color.Green; }
        }

        [Fact]
        public void ContainerCase()
        {
            RedContainer red = new RedContainer();
            ContainerCaseState saved = (ContainerCaseState)AncestorCheck.RunAndSave(red);
            ContainerCaseState container = ((IContainerCaseStateCollection)saved).States[0];
            Assert.Equal(20, ((ILeft)container).Left);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((IColorCollection)container).Colors[0].ToArgb());
            AncestorCheck.MatchesItselfAndNotTheChange(red, saved, new GreenContainer(), "Color: ");
        }
    }
}
