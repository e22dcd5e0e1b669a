/*
 * Sets up and launches a Windows Forms testing session. First it maps a set of interface types to
 * match stick types in MatchboxRegistry. Then it builds an empty test form pinned to the top-left
 * of the screen and derives a case resource name and case folder from the word "Label". A
 * CaseController is created from those two strings, and its monitor form is moved below the test
 * form. Finally both run on the current thread's message loop. Registration comes first, before
 * the controller is built.
 */
namespace melriNo
{
    using System;
    using System.Windows.Forms;
    using UITestingFramework;
    public sealed class Starter
    {
        /// <summary>
        /// The private constructor stops instances from being created, so the class is used only
        /// through its static members.
        /// </summary>
        private Starter()
        {
        }

        /// <summary>
        /// Registers the match sticks that compare the states of every case the program lists.
        /// </summary>
        public static void RegisterMatchSticks()
        {
            // register stick-to-label associations
            MatchboxRegistry.Register(typeof(ILeft), typeof(LeftMatchStick));
            // Each call pairs an interface type with the match stick type registered for it; every
            // pairing here is distinct.
            MatchboxRegistry.Register(typeof(ITop), typeof(TopMatchStick));
            MatchboxRegistry.Register(typeof(IRight), typeof(RightMatchStick));
            MatchboxRegistry.Register(typeof(IBottom), typeof(BottomMatchStick));
            MatchboxRegistry.Register(typeof(IWidth), typeof(WidthMatchStick));
            MatchboxRegistry.Register(typeof(IHeight), typeof(HeightMatchStick));
            MatchboxRegistry.Register(typeof(IText), typeof(TextMatchStick));
            MatchboxRegistry.Register(typeof(IX), typeof(XMatchStick));
            MatchboxRegistry.Register(typeof(IY), typeof(YMatchStick));
            MatchboxRegistry.Register(
                typeof(ICaseEventLogEntryCollection), 
                typeof(CaseEventLogEntryCollectionMatchStick)
                );
            MatchboxRegistry.Register(
                typeof(IColorCollection), 
                typeof(ColorCollectionMatchStick));
            MatchboxRegistry.Register(
                typeof(IExceptionMessage), 
                typeof(ExceptionMessageMatchStick));
            MatchboxRegistry.Register(
                typeof(IRectangleIntersects), 
                typeof(RectangleIntersectsMatchStick));
            MatchboxRegistry.Register(
                typeof(ILabelCaseStateCollection),
                typeof(LabelCaseStateCollectionMatchStick)
                );
            MatchboxRegistry.Register(
                typeof(IXPButtonCaseStateCollection),
                typeof(XPButtonCaseStateCollectionMatchStick));
            MatchboxRegistry.Register(
                typeof(IContainerCaseStateCollection),
                typeof(ContainerCaseStateCollectionMatchStick));
            MatchboxRegistry.Register(
                typeof(IPlayerStateCollection),
                typeof(PlayerStateCollectionMatchStick));
            MatchboxRegistry.Register(
                typeof(IPaintStateCollection),
                typeof(PaintStateCollectionMatchStick));
            MatchboxRegistry.Register(
                typeof(IDragStateCollection),
                typeof(DragStateCollectionMatchStick));
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, so the attribute marks
        /// Main that way.
        /// </summary>
        [System.STAThreadAttribute]
        static void Main()
        {
            RegisterMatchSticks();

            // Show test form at the upper-left of the screen.
            TestingServices.TestForm = new Form();
            TestingServices.TestForm.StartPosition = FormStartPosition.Manual;
            // Location is only honoured because StartPosition is Manual; Point.Empty puts the form
            // at (0,0).
            TestingServices.TestForm.Location = System.Drawing.Point.Empty;
            TestingServices.TestForm.ClientSize = new System.Drawing.Size(492, 465);
            TestingServices.TestForm.Text = "none - Testing Framework [Test Form]";

            // Retrieve case releated stings
            String controllerTitle = "Label";
            // With controllerTitle "Label" this gives "LabelCases", and the folder below becomes
            // the executable's directory plus \LabelCases.
            String caseResource = controllerTitle + "Cases";
            String caseDirectory = System.IO.Directory.GetParent(Application.ExecutablePath).FullName
                + @"\" + controllerTitle + "Cases";

            // Launch test controller and monitor both in current thread.
            CaseController controller = new CaseController(caseResource, caseDirectory);
            Form monitorForm = controller.Monitor.Form;
            // Height shrinks and Top grows by the same test form outer height, which is larger
            // than its 465 client height, so the monitor's bottom edge stays put. For example, top
            // 0 and height 800 with a 500-high test form become top 500 and height 300.
            monitorForm.Height = monitorForm.Height - TestingServices.TestForm.Height;
            monitorForm.Top = monitorForm.Top + TestingServices.TestForm.Height;

            // Show is modeless and returns at once, so Application.Run pumps messages for both the
            // test form and the controller.
            TestingServices.TestForm.Show();
            Application.Run(controller);
        }
    }
}
