/*
 * Covers the rectangle, point and size cases, plus one direct Rectangle scenario. Each case sets
 * values after its base Test. A subclass changes one of those values, so AncestorCheck reports a
 * difference that names that field.
 */
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class GeometryCaseTests
    {
        private class MovedRectangle : RectangleCase
        {
            protected int NewLeft = 5;

            protected override void Test()
            {
                base.Test();
                Rectangle.Left = NewLeft;
                Rectangle.Width = 10;
            }
        }

        private class FurtherRectangle : MovedRectangle
        {
            public FurtherRectangle() { NewLeft = 6; }
        }

        private class SetPoint : PointCase
        {
            protected int NewX = 3;

            protected override void Test()
            {
                base.Test();
                CreatePointAndCycle();
                Point.X = NewX;
                Point.Y = 4;
            }
        }

        private class FurtherPoint : SetPoint
        {
            public FurtherPoint() { NewX = 2; }
        }

        private class SetSize : SizeCase
        {
            protected int NewWidth = 12;

            protected override void Test()
            {
                base.Test();
                CreateSizeAndCycle();
                Size.Width = NewWidth;
                Size.Height = 7;
            }
        }

        private class WiderSize : SetSize
        {
            public WiderSize() { NewWidth = 13; }
        }

        [Fact]
        public void RectangleCase()
        {
            MovedRectangle rectangle = new MovedRectangle();
            RectangleState saved = (RectangleState)AncestorCheck.RunAndSave(rectangle);
            // Right is left plus width: 5 + 10 = 15.
            Assert.Equal(15, ((IRight)saved).Right);
            Assert.Equal("Rectangle Before Location Changed", saved.EventLog.Entries[0].Summary);
            AncestorCheck.MatchesItselfAndNotTheChange(rectangle, saved, new FurtherRectangle(), ".Left: 6 should be 5");
        }

        [Fact]
        public void RectangleKeepsItsSizingAnchorAndItsSizeEventsAfterARefusedSize()
        {
            RectangleCycle cycle = new RectangleCycle();
            int sizeChanges = 0;
            cycle.AfterSizeChanged += delegate { sizeChanges++; };
            Rectangle rectangle = new Rectangle(10, 10, 30, 30, cycle);
            // Setting Right and Bottom to 40 anchors those edges: width 20 and then 10 move the
            // left to 40 - 10 = 30, and the two heights move the top the same way.
            rectangle.Right = 40;
            rectangle.Bottom = 40;

            rectangle.Width = 20;
            rectangle.Width = 10;
            rectangle.Height = 20;
            rectangle.Height = 10;
            Assert.Equal(30, rectangle.Left);
            Assert.Equal(30, rectangle.Top);

            // Deflate(6, 6) on the 10 by 10 rectangle is refused with InvalidSizeException.
            Assert.Throws<InvalidSizeException>(() => rectangle.Deflate(6, 6));
            // The refused change must leave the size events working: the next width change raises
            // AfterSizeChanged exactly once.
            sizeChanges = 0;
            rectangle.Width = 8;
            Assert.Equal(1, sizeChanges);
            Assert.True(new IntegerRange(0, 10).Overlaps(new IntegerRange(3, 5)));
        }

        [Fact]
        public void PointCase()
        {
            SetPoint point = new SetPoint();
            PointState saved = (PointState)AncestorCheck.RunAndSave(point);
            Assert.Equal(4, ((IY)saved).Y);
            Assert.Equal("Point After X Changed", saved.EventLog.Entries[1].Summary);
            // FurtherPoint's X of 2, against the saved 3, is the difference that gets reported.
            AncestorCheck.MatchesItselfAndNotTheChange(point, saved, new FurtherPoint(), ".X: 2 should be 3");
        }

        [Fact]
        public void SizeCase()
        {
            SetSize size = new SetSize();
            SizeState saved = (SizeState)AncestorCheck.RunAndSave(size);
            Assert.Equal(7, ((IHeight)saved).Height);
            // WiderSize sets the width to 13 where the saved state holds 12.
            AncestorCheck.MatchesItselfAndNotTheChange(size, saved, new WiderSize(), ".Width: 13 should be 12");
        }
    }
}
