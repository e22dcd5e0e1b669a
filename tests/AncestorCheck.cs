using System.IO;
using System.Linq;
using UITestingFramework;
using Xunit;

namespace melriNo.Tests
{
    /// <summary>
    /// What a case author does with a case derived from an ancestor: run it, save its state, run
    /// it again against the saved state, and run a changed case against it.
    /// </summary>
    public static class AncestorCheck
    {
        public static CaseState RunAndSave(Case aCase)
        {
            TestProgram.Start();
            Assert.False(aCase.Run(false, null, new MatchLog()));
            Assert.Null(aCase.Error);
            string path = Path.GetTempFileName();
            CaseStateFile.Save(aCase.CurrentState, path);
            CaseState saved = CaseStateFile.Load(path);
            File.Delete(path);
            return saved;
        }

        /// <summary>
        /// aCase matches the state it saved; aChanged fails with a line that contains aMismatch.
        /// </summary>
        public static void MatchesItselfAndNotTheChange(Case aCase, CaseState aSaved, Case aChanged, string aMismatch)
        {
            MatchLog log = new MatchLog();
            Assert.True(aCase.Run(false, aSaved, log), string.Join("\n", log.Cast<MatchEntry>()));
            log = new MatchLog();
            Assert.False(aChanged.Run(false, aSaved, log));
            Assert.Null(aChanged.Error);
            Assert.True(log.Cast<MatchEntry>().Any(entry => entry.Status != MatchEntryStatus.Match && entry.Summary.Contains(aMismatch)),
                string.Join("\n", log.Cast<MatchEntry>().Where(entry => entry.Status != MatchEntryStatus.Match)));
        }
    }
}
