using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melriNo.Tests
{
    /// <summary>
    /// Sets up what Starter.Main sets up before the controller runs: the match sticks and the test
    /// form at the top left.
    /// </summary>
    public static class TestProgram
    {
        public static void Start()
        {
            Starter.RegisterMatchSticks();
            if (TestingServices.TestForm != null)
            {
                TestingServices.TestForm.Dispose();
            }
            TestingServices.TestForm = new Form();
            TestingServices.TestForm.StartPosition = FormStartPosition.Manual;
            TestingServices.TestForm.Location = System.Drawing.Point.Empty;
            TestingServices.TestForm.ClientSize = new System.Drawing.Size(492, 465);
            TestingServices.TestForm.Show();
        }
    }
}
