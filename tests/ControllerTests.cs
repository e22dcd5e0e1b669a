/*
 * Drives CaseController over the "LabelCases" set end to end: the listing and order of the cases,
 * the run and approve cycle on one case, and a corrupted expected-state file. It also checks the
 * summary shown after clicking "Run all" on the monitor form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// Depth-first search that returns the first control whose Text starts with aText, testing
        /// each child before that child's own children; returns null when nothing under aParent
        /// matches.
        /// </summary>
        private static System.Windows.Forms.Control Find(System.Windows.Forms.Control aParent, string aText)
        {
            foreach (System.Windows.Forms.Control control in aParent.Controls)
            {
                System.Windows.Forms.Control found = control.Text.StartsWith(aText) ? control : Find(control, aText);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void ControllerListsRunsApprovesAndComparesCases()
        {
            TestProgram.Start();
            // A fresh directory for each run means no case starts with an approved state.
            string directory = Path.Combine(Path.GetTempPath(), "LabelCases" + Guid.NewGuid().ToString("N"));
            CaseController controller = new CaseController("LabelCases", directory);

            Assert.Equal(18, controller.Cases.Length);
            Assert.Equal("1546", controller.Cases[0].Number);
            Assert.Equal(new[] { "KerningCase", "XPButtonCase" }, controller.Cases.Skip(16).Select(c => c.Name));

            Case oneWord = controller.Cases[4];
            Assert.Equal(CaseResult.NoExpectedState, controller.Run(oneWord, false));
            controller.Approve(oneWord);
            Assert.Equal(CaseResult.Passed, controller.Run(oneWord, false));

            // Overwriting the approved file with three bytes makes the next run fail to read it,
            // so the result is Error rather than a mismatch.
            File.WriteAllBytes(Path.Combine(directory, "Case1550OneWord"), new byte[] { 1, 2, 3 });
            Assert.Equal(CaseResult.Error, controller.Run(oneWord, false));
            Assert.StartsWith("The expected state cannot be read", controller.GetMessage(oneWord));

            controller.Monitor.Form.Show();
            ((Button)Find(controller.Monitor.Form, "Run all")).PerformClick();
            // Of the 18 cases only the corrupted one is an error; the other 17 have never been
            // approved.
            Assert.Equal("0 passed, 0 failed, 17 no expected state, 1 error", Find(controller.Monitor.Form, "0 passed").Text);
            Directory.Delete(directory, true);
            controller.Monitor.Form.Dispose();
        }
    }
}
