/*
 * Tests MatchMaker both through whole case runs and through direct calls on copied states. Equal
 * states match. A moved label, a missing child, a differing event log entry, a type clash and a
 * throwing match stick each make the match false and leave a log entry with a given status and
 * summary.
 */
using System.Linq;
using melriNo;
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class MatchTests
    {
        /// <summary>
        /// Moves the label one pixel right after the case has placed it, so its left reads 9
        /// against the expected 8.
        /// </summary>
        private class MovedOneWord : Case1550OneWord
        {
            protected override void Test()
            {
                base.Test();
                ((Label)ControlSystem.ControlOverlay.Children.Controls[0]).Bounds.Location.X += 1;
            }
        }

        /// <summary>
        /// Runs aCase against aExpectedState and asserts both the match result and that no error
        /// was recorded. It then returns the state the run produced, for use as a later
        /// expectation.
        /// </summary>
        private static LabelCaseState RunOneWord(Case aCase, CaseState aExpectedState, MatchLog aMatchLog, bool aMatches)
        {
            Assert.Equal(aMatches, aCase.Run(false, aExpectedState, aMatchLog));
            Assert.Null(aCase.Error);
            return (LabelCaseState)aCase.CurrentState;
        }

        [Fact]
        public void StatesOfTheSameCaseMatch()
        {
            TestProgram.Start();
            Case1550OneWord oneWord = new Case1550OneWord();
            // With no expected state the run reports no match, but its current state becomes the
            // expectation for the second run.
            LabelCaseState expected = RunOneWord(oneWord, null, new MatchLog(), false);
            MatchLog log = new MatchLog();

            RunOneWord(oneWord, expected, log, true);

            Assert.Contains(log.Cast<MatchEntry>(), entry => entry.Summary.StartsWith("Case1550OneWord/Label.Left: 8 equals 8"));
            // Every log entry must be a match, not just the one for the left.
            Assert.All(log.Cast<MatchEntry>(), entry => Assert.Equal(MatchEntryStatus.Match, entry.Status));
        }

        [Fact]
        public void LabelMovedByOnePixelFailsOnLeft()
        {
            TestProgram.Start();
            LabelCaseState expected = RunOneWord(new Case1550OneWord(), null, new MatchLog(), false);
            MatchLog log = new MatchLog();

            RunOneWord(new MovedOneWord(), expected, log, false);

            Assert.Contains(log.Cast<MatchEntry>(), entry => entry.Status == MatchEntryStatus.Mismatch
                && entry.Summary.StartsWith("MovedOneWord/Label.Left: 9 should be 8"));
        }

        [Fact]
        public void DifferentChildCountFailsOnTheCount()
        {
            TestProgram.Start();
            LabelCaseState current = RunOneWord(new Case1550OneWord(), null, new MatchLog(), false);
            // The copy keeps the expected state apart from the current one, so removing a child
            // from it leaves current untouched; one child against none then gives the count
            // failure.
            LabelCaseState expected = (LabelCaseState)CaseStateFile.Copy(current);
            LabelCaseStateCollection children = ((ILabelCaseStateCollection)expected).States;
            children.Remove(children[0]);
            MatchLog log = new MatchLog();

            Assert.False(MatchMaker.Match("Case1550OneWord", current, expected, log));

            Assert.Contains(log.Cast<MatchEntry>(), entry => entry.Status == MatchEntryStatus.Failure
                && entry.Summary == "Case1550OneWord.LabelCaseStateCollection: count 1 does not equal count 0");
        }

        [Fact]
        public void DifferentEventLogFailsOnTheSummaries()
        {
            TestProgram.Start();
            LabelCaseState current = RunOneWord(new Case1550OneWord(), null, new MatchLog(), false);
            LabelCaseState expected = (LabelCaseState)CaseStateFile.Copy(current);
            // Adding a different entry to each state makes the logs differ, and the summary
            // reports the current entry against the expected one.
            current.EventLog.Entries.Add(new CaseEventLogEntry("Player Started"));
            expected.EventLog.Entries.Add(new CaseEventLogEntry("Player Completed"));
            MatchLog log = new MatchLog();

            Assert.False(MatchMaker.Match("Case1550OneWord", current, expected, log));

            Assert.Contains(log.Cast<MatchEntry>(), entry => entry.Status == MatchEntryStatus.Mismatch
                && entry.Summary.StartsWith("Case1550OneWord.CaseEventLogEntryCollection[0]: Player Started should be Player Completed"));
        }

        [Fact]
        public void StatesOfDifferentTypesOrAThrowingStickDoNotMatch()
        {
            LabelCaseState label = new LabelCaseState();
            MatchLog log = new MatchLog();

            // A LabelCaseState compared with a PointState gives no match, with Mismatch as the
            // first log entry.
            Assert.False(MatchMaker.Match("Label", label, new PointState(), log));
            Assert.Equal(MatchEntryStatus.Mismatch, log[0].Status);

            // Registering ThrowingMatchStick for IBroken makes it the stick used for BrokenState;
            // its exception ends up as an Error entry in the log instead of escaping Match.
            MatchboxRegistry.Register(typeof(IBroken), typeof(ThrowingMatchStick));
            Assert.False(MatchMaker.Match("Broken", new BrokenState(), new BrokenState(), log));
            // The log still holds the earlier entry, so the error is found with Contains.
            Assert.Contains(log.Cast<MatchEntry>(), entry => entry.Status == MatchEntryStatus.Error
                && entry.Summary == "Broken: ThrowingMatchStick failed: broken");
        }

        private interface IBroken
        {
        }

        [System.Serializable]
        private class BrokenState : CaseState, IBroken
        {
            public override void ExtractTestValues()
            {
            }
        }

        private class ThrowingMatchStick : MatchStick
        {
            protected override bool InternalMatches()
            {
                throw new System.Exception("broken");
            }
        }
    }
}
