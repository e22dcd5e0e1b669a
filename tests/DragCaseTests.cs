/*
 * Checks the four drag case kinds by playing a scripted drag and comparing the saved stone
 * positions. Each derived case changes only a field that its base reads in Test. AncestorCheck can
 * then show that a saved state matches a rerun of its own case, and it names the first difference
 * reported for the variant.
 */
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class DragCaseTests
    {
        /// <summary>
        /// Plays a hover, a press, a move to the target and a release in one InstantPlay call.
        /// </summary>
        private static void Drag(ControlSystem aControlSystem, int aFromX, int aFromY, int aToX, int aToY)
        {
            InstructionCollection instructions = new InstructionCollection();
            instructions.Add(new MouseMoveInstruction(aFromX, aFromY));
            instructions.Add(new LeftMouseDownInstruction(aFromX, aFromY));
            instructions.Add(new MouseMoveInstruction(aToX, aToY));
            instructions.Add(new LeftMouseUpInstruction(aToX, aToY));
            aControlSystem.Player.InstantPlay(instructions);
        }

        private class StoneOntoPad : MoveDragCase
        {
            protected int To = 355;

            protected override void Test()
            {
                base.Test();
                Drag(ControlSystem, 50, 50, To, To);
            }
        }

        private class StoneBesidePad : StoneOntoPad
        {
            public StoneBesidePad() { To = 200; }
        }

        private class StoneCopied : FactoryDragCase
        {
            protected int To = 100;

            protected override void Test()
            {
                base.Test();
                Drag(ControlSystem, 15, 15, To, To);
            }
        }

        private class StoneCopiedFurther : StoneCopied
        {
            public StoneCopiedFurther() { To = 150; }
        }

        private class StoneAlongLine : TweakMoveDragCase
        {
            protected Tweak Constraint = new HorizontalTweak();

            protected override void Test()
            {
                base.Test();
                CreateVerticalLine();
                DragBot.Tweak = Constraint;
                Drag(ControlSystem, 50, 50, 100, 150);
            }
        }

        private class StoneAcrossLine : StoneAlongLine
        {
            public StoneAcrossLine() { Constraint = new VerticalTweak(); }
        }

        private class StoneCopiedAlongLine : TweakFactoryDragCase
        {
            protected Tweak Constraint = new HorizontalTweak();

            protected override void Test()
            {
                base.Test();
                CreateHorizontalLine();
                DragBot.Tweak = Constraint;
                Drag(ControlSystem, 15, 15, 60, 90);
            }
        }

        private class StoneCopiedAcrossLine : StoneCopiedAlongLine
        {
            public StoneCopiedAcrossLine() { Constraint = new VerticalTweak(); }
        }

        /// <summary>
        /// Casts a saved state to its drag child collection and returns the child at aIndex.
        /// </summary>
        private static DragState Child(CaseState aState, int aIndex)
        {
            return ((IDragStateCollection)aState).States[aIndex];
        }

        [Fact]
        public void MoveDragCase()
        {
            StoneOntoPad onto = new StoneOntoPad();
            CaseState saved = AncestorCheck.RunAndSave(onto);
            Assert.Equal(311, ((ILeft)Child(saved, 1)).Left);
            // For StoneBesidePad's drag to (200, 200) instead of (355, 355), the first reported
            // difference starts with "Color: ".
            AncestorCheck.MatchesItselfAndNotTheChange(onto, saved, new StoneBesidePad(), "Color: ");
        }

        [Fact]
        public void FactoryDragCase()
        {
            StoneCopied copied = new StoneCopied();
            CaseState saved = AncestorCheck.RunAndSave(copied);
            // Child 0 stays at left 8, and child 1 is the copy, moved by the drag's x distance: 8
            // + (100 - 15) = 93. StoneCopiedFurther gives 8 + (150 - 15) = 143, the figure in its
            // expected message.
            Assert.Equal(8, ((ILeft)Child(saved, 0)).Left);
            Assert.Equal(93, ((ILeft)Child(saved, 1)).Left);
            AncestorCheck.MatchesItselfAndNotTheChange(copied, saved, new StoneCopiedFurther(), "/Stone.Left: 143 should be 93");
        }

        [Fact]
        public void TweakMoveDragCase()
        {
            StoneAlongLine along = new StoneAlongLine();
            CaseState saved = AncestorCheck.RunAndSave(along);
            // Only the x part of the drag is applied: 10 + (100 - 50) = 60, with the top unchanged
            // at 10. With VerticalTweak the left stays at 10, as the expected message shows.
            Assert.Equal(60, ((ILeft)Child(saved, 0)).Left);
            Assert.Equal(10, ((ITop)Child(saved, 0)).Top);
            AncestorCheck.MatchesItselfAndNotTheChange(along, saved, new StoneAcrossLine(), "/Stone.Left: 10 should be 60");
        }

        [Fact]
        public void TweakFactoryDragCase()
        {
            StoneCopiedAlongLine along = new StoneCopiedAlongLine();
            CaseState saved = AncestorCheck.RunAndSave(along);
            // Child 2 is the copy: 8 + (60 - 15) = 53 across, with the top held at 8 by the
            // horizontal tweak; the vertical tweak instead leaves the left at 8.
            Assert.Equal(53, ((ILeft)Child(saved, 2)).Left);
            Assert.Equal(8, ((ITop)Child(saved, 2)).Top);
            AncestorCheck.MatchesItselfAndNotTheChange(along, saved, new StoneCopiedAcrossLine(), "/Stone.Left: 8 should be 53");
        }
    }
}
