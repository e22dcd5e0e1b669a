/*
 * Runs a test case against the shared test form and records the player's progress in the case
 * state's event log. Setup builds a ControlSystem on the form, subscribes four player handlers,
 * clears the log, gives the state the form's offscreen bitmap and makes the control overlay the
 * test object. TearDown unsubscribes the same handlers and releases the system. The handlers and
 * accessors reach the state through GetState(), so they expect it to be a ContainerCaseState.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using System.Windows.Forms;

using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Derivatives of ContainerCase test the early parts of the player.
	/// Actual UI-based mouse players won't be working yet, so that part
	/// will need to be tested manually.
	/// </summary>
	[IsAncestor]
	public class ContainerCase : Case,
		ICaseEventLog,
		IBatchMode
	{
		/// <summary>
		/// Created in Setup; null before Setup and after TearDown, so Block and the accessors only
		/// work in between.
		/// </summary>
		private ControlSystem _ControlSystem;
		private bool _BatchMode;
		
		/// <summary>
		/// Speeds up the player.
		/// </summary>
		private void ThrottleUp()
		{
			_ControlSystem.Player.Speed = 50;
		}
		#region Event Handlers
		/// <summary>
		/// Instruction lines get two leading spaces, which indents them under the unindented
		/// "Player Started" and "Player Completed" entries.
		/// </summary>
		private void InstructionStartedHandler(Player aPlayer, Instruction aInstruction)
		{
			CaseEventLogEntry tEntry;
			
			tEntry = new CaseEventLogEntry
				(
					"  " + aInstruction.ToString() + " Started."
				);
			
			ContainerCaseState.EventLog.Entries.Add(tEntry);
		}
		
		/// <summary>
		/// Adds no new entry; the completion text goes to the log's UpdateCurrentSummary instead.
		/// </summary>
		private void InstructionCompletedHandler(Player aPlayer, Instruction aInstruction)
		{
			ContainerCaseState.EventLog.UpdateCurrentSummary
				(
					"  " + aInstruction.ToString() + " Completed."
				);
		}
		
		private void PlayerStartedHandler(Player aPlayer)
		{
			ContainerCaseState.EventLog.Entries.Add(new CaseEventLogEntry("Player Started"));
		}
		
		private void PlayerCompletedHandler(Player aPlayer)
		{
			ContainerCaseState.EventLog.Entries.Add(new CaseEventLogEntry("Player Completed"));
		}
		#endregion
		
		/// <summary>
		/// Blocks the main thread until the player is completed.  The user can
		/// quit using control-break.  Although this isn't a unit test convention,
		/// it's quite useful when just testing out some early functionality.
		/// </summary>
		public override void Block()
		{
			// Needs Setup to have run, because _ControlSystem is null before it.
			_ControlSystem.Player.Block();
		}
		
		protected override void Setup()
		{
			#region Set form up
			TestingServices.TestForm.Location = System.Drawing.Point.Empty;
			TestingServices.TestForm.ClientSize = new System.Drawing.Size(492, 465);
			TestingServices.TestForm.Text = Number + "." + Name + " - Testing Framework [Test Form]";
			#endregion
			
			_ControlSystem = new ControlSystem();
			_ControlSystem.Form = TestingServices.TestForm;
			_ControlSystem.Player.AnimateCursor = true;
			
			#region Hook up event handlers
			_ControlSystem.Player.Started += PlayerStartedHandler;
			_ControlSystem.Player.Completed += new PlayerCompletedDelegate(PlayerCompletedHandler);
			_ControlSystem.Player.InstructionStarted += new InstructionStartedDelegate(InstructionStartedHandler);
			_ControlSystem.Player.InstructionCompleted += new InstructionCompletedDelegate(InstructionCompletedHandler);
			#endregion
			
			// Clearing here makes the log start empty for this run, before any player event can
			// add to it.
			ContainerCaseState.EventLog.Entries.Clear();		
			
			// The state reads pixel colors from this bitmap when it extracts test values, so it
			// must be set before extraction.
			ContainerCaseState.Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
			
			// The overlay becomes the root of the snapshot; its children are captured recursively
			// by the state.
			TestObject = _ControlSystem.ControlOverlay;
			
			// The form is shown and painted last, after the handlers are hooked and the state is
			// prepared.
			TestingServices.TestForm.Show();
			ControlSystem.PaintDeck.FormBlaster.Paint();
		}
		
		protected override void TearDown()
		{
			#region Unhook event handlers
			// Handlers are removed before _ControlSystem is cleared; afterwards the player can no
			// longer be reached to unsubscribe them.
			_ControlSystem.Player.Started -= PlayerStartedHandler;
			_ControlSystem.Player.Completed -= PlayerCompletedHandler;
			_ControlSystem.Player.InstructionStarted -= InstructionStartedHandler;
			_ControlSystem.Player.InstructionCompleted -= InstructionCompletedHandler;
			#endregion
			
			_ControlSystem.Form = null;
			_ControlSystem = null;
			
			ContainerCaseState.Offscreen = null;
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
		
		/// <summary>
		/// Keep this in step with the casts of GetState() below, which throw InvalidCastException
		/// for any other state type.
		/// </summary>
		public override System.Type StateType
		{
			get
			{
				return typeof(ContainerCaseState);
			}
		}
		
		protected ContainerCaseState ContainerCaseState
		{
			get
			{
				return (ContainerCaseState)GetState();
			}
		}

		#region ICaseEventLog Members

		CaseEventLog ICaseEventLog.EventLog
		{
			get
			{
				return ((ContainerCaseState)GetState()).EventLog;
			}
		}

		#endregion

		#region IBatchMode Members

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
