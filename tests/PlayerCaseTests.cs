/*
 * Runs a player case that paints a red container and plays one mouse move at speed 5. It checks
 * the three saved event log entries and the control type of the first child.
 */
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class PlayerCaseTests
    {
        private class MoveOverContainer : PlayerCase
        {
            protected int To = 50;

            protected override void Test()
            {
                base.Test();
                Container container = new Container();
                container.FillColor = System.Drawing.Color.Red;
                container.Parent = ControlSystem.ControlOverlay;
                ControlSystem.PaintDeck.FormBlaster.Paint();
                ControlSystem.Player.Speed = 5;
                ControlSystem.Player.Add(new MouseMoveInstruction(To, To));
                ControlSystem.Player.Play();
            }
        }

        private class MoveFurther : MoveOverContainer
        {
            public MoveFurther() { To = 60; }
        }

        [Fact]
        public void PlayerCase()
        {
            MoveOverContainer move = new MoveOverContainer();
            PlayerState saved = (PlayerState)AncestorCheck.RunAndSave(move);
            Assert.Equal(3, saved.EventLog.Entries.Count);
            Assert.Equal("Player Completed", saved.EventLog.Entries[2].Summary);
            Assert.Equal("Container", ((IPlayerStateCollection)saved).States[0].ControlType);
            // For MoveFurther's target of (60, 60) instead of (50, 50), the first difference is at
            // event log entry 1, the entry before the completion.
            AncestorCheck.MatchesItselfAndNotTheChange(move, saved, new MoveFurther(), "CaseEventLogEntryCollection[1]:");
        }
    }
}
