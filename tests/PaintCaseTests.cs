/*
 * Runs a paint case that adds a red container at (30, 30) to the case's test object and repaints.
 * It checks the saved red color, and that moving the container to left 31 is reported as
 * "/Container.Left: 31 should be 30".
 */
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class PaintCaseTests
    {
        private class PaintedContainer : PaintCase
        {
            protected int Left = 30;

            protected override void Test()
            {
                base.Test();
                // The test object is the control overlay, and its control system provides the
                // painter used below.
                ControlOverlay overlay = (ControlOverlay)TestObject;
                Container container = new Container();
                container.Bounds.Location = new Point(Left, 30);
                container.FillColor = System.Drawing.Color.Red;
                container.Parent = overlay;
                overlay.ControlSystem.PaintDeck.FormBlaster.Paint();
            }
        }

        private class MovedContainer : PaintedContainer
        {
            public MovedContainer() { Left = 31; }
        }

        [Fact]
        public void PaintCase()
        {
            PaintedContainer painted = new PaintedContainer();
            PaintState saved = (PaintState)AncestorCheck.RunAndSave(painted);
            PaintState container = ((IPaintStateCollection)saved).States[0];
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((IColorCollection)container).Colors[0].ToArgb());
            AncestorCheck.MatchesItselfAndNotTheChange(painted, saved, new MovedContainer(), "/Container.Left: 31 should be 30");
        }
    }
}
