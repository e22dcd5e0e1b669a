/*
 * Runs real label cases and checks what their state captures, that a run lets go of its live
 * controls, and that a captured state comes back unchanged from a saved file.
 */
using System.IO;
using melriNo;
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class CaseTests
    {
        /// <summary>
        /// Derives from a real case only to make its protected GetState reachable, so the test can
        /// look at the live state rather than at the copy in CurrentState.
        /// </summary>
        private class OneWordProbe : Case1550OneWord
        {
            public LabelCaseState State
            {
                get { return (LabelCaseState)GetState(); }
            }
        }

        [Fact]
        public void LabelCaseRunExtractsTheLabelAndLetsGoOfTheControls()
        {
            TestProgram.Start();
            OneWordProbe oneWord = new OneWordProbe();

            // With no expected state, Case.Run never compares, so it returns false even on
            // success; the null Error that follows is what shows the run completed.
            Assert.False(oneWord.Run(false, null, new MatchLog()));

            Assert.Null(oneWord.Error);
            LabelCaseState state = (LabelCaseState)oneWord.CurrentState;
            Assert.Equal("ControlOverlay", state.ControlType);
            Assert.Empty(state.EventLog.Entries);
            LabelCaseState label = ((ILabelCaseStateCollection)state).States[0];
            Assert.Single(((ILabelCaseStateCollection)state).States);
            Assert.Equal("Label", label.ControlType);
            Assert.Equal(8, ((ILeft)label).Left);
            Assert.Equal(8, ((ITop)label).Top);
            Assert.Equal(16, ((IColorCollection)label).Colors.Count);
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), ((IColorCollection)label).Colors[0].ToArgb());

            // Case.Run assigns null to TestObject in its finally block before TearDown, and the
            // test expects the nested label state and Offscreen to be released as well.
            Assert.Null(oneWord.State.TestObject);
            Assert.Null(((ILabelCaseStateCollection)oneWord.State).States[0].TestObject);
            Assert.Null(oneWord.State.Offscreen);
        }

        [Fact]
        public void StateSurvivesSaveAndReload()
        {
            TestProgram.Start();
            Case1552OneParagraph oneParagraph = new Case1552OneParagraph();
            oneParagraph.Run(false, null, new MatchLog());
            LabelCaseState state = (LabelCaseState)oneParagraph.CurrentState;
            // CurrentState is a copy, so this added entry exists only in the state being saved and
            // checks that the event log survives the file round trip.
            state.EventLog.Entries.Add(new CaseEventLogEntry("Player Started"));
            string path = Path.GetTempFileName();

            CaseStateFile.Save(state, path);
            LabelCaseState loaded = (LabelCaseState)CaseStateFile.Load(path);
            File.Delete(path);

            LabelCaseState label = ((ILabelCaseStateCollection)state).States[0];
            LabelCaseState loadedLabel = ((ILabelCaseStateCollection)loaded).States[0];
            Assert.Equal(((ILabelCaseStateCollection)state).States.Count, ((ILabelCaseStateCollection)loaded).States.Count);
            Assert.Equal(((IBottom)label).Bottom, ((IBottom)loadedLabel).Bottom);
            Assert.Equal(((IWidth)label).Width, ((IWidth)loadedLabel).Width);
            Assert.Equal(((IColorCollection)label).Colors.Count, ((IColorCollection)loadedLabel).Colors.Count);
            for (int i = 0; i < ((IColorCollection)label).Colors.Count; i++)
            {
                // Color's == also compares how the colour was made, which works here because
                // ColorCollection stores ARGB values and both sides are rebuilt by Color.FromArgb.
                Assert.True(((IColorCollection)label).Colors[i] == ((IColorCollection)loadedLabel).Colors[i]);
            }
            Assert.Equal("Player Started", loaded.EventLog.Entries[0].Summary);
        }
    }
}
