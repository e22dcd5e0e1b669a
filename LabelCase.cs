/*
 * Base case for label tests: it prepares the TestingServices test form, builds a ControlSystem on
 * it, and records the player's progress into the event log held in LabelCaseState. Setup wires
 * four player events to handlers that add or update log entries, clears the log, and gives the
 * state the form blaster's Offscreen. TearDown removes the same handlers before dropping the
 * control system. The state comes from GetState, typed by StateType, and is exposed both to
 * derived cases and through ICaseEventLog.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for LabelCase.
	/// </summary>
	[IsAncestor]
	public class LabelCase : Case,
        ICaseEventLog,
        IBatchMode
	{
		#region Private Members

        private ControlSystem _ControlSystem;
        private bool _BatchMode;

		#endregion		
	
        #region Private Methods

		/// <summary>
		/// Instructs our player to move more quickly to build up our event log
		/// </summary>
		private void ThrottleUp()
		{
			_ControlSystem.Player.Speed = 50;
		}

        private void InstructionStartedHandler( Player aPlayer, Instruction aInstruction )
        {
			// Each instruction opens a new log entry indented by two spaces, e.g. "  Click
			// Started." for an instruction whose ToString is "Click".
			CaseEventLogEntry newEntry =
				new CaseEventLogEntry( "  " + aInstruction.ToString() + " Started." );
			LabelCaseState.EventLog.Entries.Add( newEntry );
        }

        private void InstructionCompletedHandler( Player aPlayer, Instruction aInstruction )
        {
			// Completion adds no entry; the text goes to UpdateCurrentSummary on the log instead.
			LabelCaseState.EventLog.UpdateCurrentSummary( "  " +
				aInstruction.ToString() + " Completed." );
        }

        private void PlayerStartedHandler( Player aPlayer )
        {
            this.LabelCaseState.EventLog.Entries.Add( new CaseEventLogEntry("Player Started" ) );
        }

        private void PlayerCompletedHandler( Player aPlayer )
        {
            this.LabelCaseState.EventLog.Entries.Add( new CaseEventLogEntry("Player Completed") );
        }

        #endregion        

		#region Public Methods

        /// <summary>
        /// Delegated to the current control system's player, so Setup must have run.
        /// </summary>
        public override void Block()
        {
            _ControlSystem.Player.Block();
        }

		#endregion				

		#region Protected Methods

        protected override void Setup()
        {
            // Our form
            TestingServices.TestForm.Location = System.Drawing.Point.Empty;
            TestingServices.TestForm.ClientSize = new System.Drawing.Size(
                492,
                465
                );
            // With Number 3 and Name "Kerning" the caption reads "3.Kerning - Testing Framework
            // [Test Form]".
            TestingServices.TestForm.Text = "" +
                Number + "." + 
                Name + " - Testing Framework [Test Form]";

            // Our control system
            _ControlSystem = new ControlSystem();
            _ControlSystem.Form = TestingServices.TestForm;

            // Our player
            _ControlSystem.Player.AnimateCursor = true;
            _ControlSystem.Player.Started +=
                new PlayerStartedDelegate( PlayerStartedHandler );
            _ControlSystem.Player.Completed +=
                new PlayerCompletedDelegate( PlayerCompletedHandler );
            _ControlSystem.Player.InstructionStarted +=
                new InstructionStartedDelegate( InstructionStartedHandler );
            _ControlSystem.Player.InstructionCompleted +=
                new InstructionCompletedDelegate( InstructionCompletedHandler );

            // Our state
            LabelCaseState.EventLog.Entries.Clear();
			// The state refers to this control system's form-blaster buffer; TearDown sets it back
			// to null.
			LabelCaseState.Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
            TestObject = _ControlSystem.ControlOverlay;

            TestingServices.TestForm.Show();
            _ControlSystem.PaintDeck.FormBlaster.Paint();            
        }
        /// <summary>
        /// Handlers are removed with new delegate instances; C# delegate removal matches on target
        /// and method, so these detach the ones Setup added. This must happen before _ControlSystem
        /// is set to null, after which the player can no longer be reached.
        /// </summary>
        protected override void TearDown()
        {
            // Our player
            _ControlSystem.Player.Started -=
                new PlayerStartedDelegate(PlayerStartedHandler);
            _ControlSystem.Player.Completed -=
                new PlayerCompletedDelegate(PlayerCompletedHandler);
            _ControlSystem.Player.InstructionStarted -=
                new InstructionStartedDelegate(InstructionStartedHandler);
            _ControlSystem.Player.InstructionCompleted -=
                new InstructionCompletedDelegate(InstructionCompletedHandler);

            // Our form
            _ControlSystem.Form = null;
            // The test form comes from TestingServices and is not closed here; only the control
            // system's reference to it is cleared.
            _ControlSystem = null;

            // Our state
			this.LabelCaseState.Offscreen = null;

			GarbageCollectorLog.Collect();
			GC.Collect();
        }

		protected ControlSystem ControlSystem
		{
			get
			{
				return _ControlSystem;
			}
		}

		protected Form Form
		{
			get
			{
				return TestingServices.TestForm;
			}
		}

		public override Type StateType
		{
			get
			{
				return typeof( LabelCaseState );
			}
		}

        protected LabelCaseState LabelCaseState
        {
            get
            {
                // The cast relies on GetState returning an object of the type StateType names,
                // LabelCaseState.
                return ( LabelCaseState ) GetState();
            }
        }

        #endregion      

        #region Interface ICaseEventLog

        CaseEventLog ICaseEventLog.EventLog
        {
            get
            {
                return ( ( LabelCaseState ) GetState() ).EventLog;
            }
        }

        #endregion

        #region Interface IBatchMode

        /// <summary>
        /// Explicit implementation, so the flag is reachable only through an IBatchMode reference.
        /// </summary>
        bool IBatchMode.BatchMode
        {
            get
            {
                return _BatchMode;
            }
            set
            {
                _BatchMode = value;
            }
        }

        #endregion
    }
}
