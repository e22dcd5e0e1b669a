/*
 * Runs a player-driven test against the framework's test form and records what the player does in
 * the PlayerState event log. Setup places and sizes the form, builds a ControlSystem on it,
 * subscribes four handlers to the player, shares the paint deck's offscreen bitmap with the state,
 * clears the log, makes the control overlay the test object and paints once. Player start and
 * finish each add an entry. Each instruction adds an entry when it starts and passes its
 * completion text to UpdateCurrentSummary. TearDown removes the same four handlers and releases
 * the control system and the bitmap reference. The batch flag must be set through IBatchMode
 * before Setup to take effect.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for PlayerCase.
	/// </summary>
	[IsAncestorAttribute()]
	public class PlayerCase : Case, ICaseEventLog, IBatchMode
	{
		/// <summary>
		/// Created in Setup and set to null in TearDown, so members that use it are valid only
		/// between those two calls.
		/// </summary>
		private ControlSystem _ControlSystem;
		/// <summary>
		/// Read only at the end of Setup; changing it afterwards has no effect until the next
		/// Setup.
		/// </summary>
		private bool _BatchMode = false;

		/// <summary>
		/// Called only from Setup, and only when batch mode is on.
		/// </summary>
		void ThrottleUp()
		{
			_ControlSystem.Player.Speed = 50;
		}

		/// <summary>
		/// The two spaces of indent set instruction lines apart from the unindented "Player
		/// Started" and "Player Completed" entries.
		/// </summary>
		void InstructionStartedHandler(Player aPlayer, Instruction aInstruction)
		{
			CaseEventLogEntry lNewEntry = new CaseEventLogEntry(
					"  " + aInstruction.ToString() + " Started."
					);
			PlayerState.EventLog.Entries.Add(lNewEntry);
		}

		/// <summary>
		/// Adds no entry of its own; its text goes to UpdateCurrentSummary on the log.
		/// </summary>
		void InstructionCompletedHandler(Player aPlayer, Instruction aInstruction)
		{
			PlayerState.EventLog.UpdateCurrentSummary(
					"  " + aInstruction.ToString() + " Completed."
					);
		}

		void PlayerStartedHandler(Player aPlayer)
		{
			PlayerState.EventLog.Entries.Add(
			new CaseEventLogEntry("Player Started")
				);
		}
		void PlayerCompletedHandler(Player aPlayer)
		{
			PlayerState.EventLog.Entries.Add(
				new CaseEventLogEntry("Player Completed")
				);
		}

		/// <summary>
		/// The log is cleared before the overlay becomes the test object and before the first
		/// paint.
		/// </summary>
		protected override void Setup()
		{
			TestingServices.TestForm.Location = System.Drawing.Point.Empty;
			TestingServices.TestForm.ClientSize = new System.Drawing.Size(492,465);
			TestingServices.TestForm.Text = $"{Number}.{Name} - Testing Framework [Test Form]";

			_ControlSystem = new ControlSystem();

			_ControlSystem.Form = TestingServices.TestForm;
			_ControlSystem.Player.AnimateCursor = true;

			_ControlSystem.Player.Started += new PlayerStartedDelegate(PlayerStartedHandler);
			_ControlSystem.Player.Completed += new PlayerCompletedDelegate(PlayerCompletedHandler);

			_ControlSystem.Player.InstructionStarted += new InstructionStartedDelegate(InstructionStartedHandler);
			_ControlSystem.Player.InstructionCompleted += new InstructionCompletedDelegate(InstructionCompletedHandler);

			// The state holds the same bitmap object the paint deck draws into, and
			// ExtractTestValues samples colours from it.
			PlayerState.Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;

			// Clearing here drops entries left from an earlier run, so the log holds only this
			// run's events.
			PlayerState.EventLog.Entries.Clear();

			TestObject = _ControlSystem.ControlOverlay;

			_ControlSystem.PaintDeck.FormBlaster.Paint();

			if( _BatchMode )
			{
				ThrottleUp();
			}
		}

		/// <summary>
		/// Removing a new delegate instance works because delegate removal matches on target and
		/// method, not on the instance.
		/// </summary>
		protected override void TearDown()
		{
			_ControlSystem.Player.Started -= new PlayerStartedDelegate(PlayerStartedHandler);
			_ControlSystem.Player.Completed -= new PlayerCompletedDelegate(PlayerCompletedHandler);

			_ControlSystem.Player.InstructionStarted -= new InstructionStartedDelegate(InstructionStartedHandler);
			_ControlSystem.Player.InstructionCompleted -= new InstructionCompletedDelegate(InstructionCompletedHandler);

			_ControlSystem.Form = null;
			_ControlSystem = null;
			PlayerState.Offscreen = null;		// Let go of the bitmap.
		}

		/// <summary>
		/// Forwards to the player, so it needs Setup to have run first.
		/// </summary>
		public override void Block()
		{
			_ControlSystem.Player.Block();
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
			get { return typeof(PlayerState); }
		}
		/// <summary>
		/// Casts whatever GetState returns, so StateType and this cast must name the same type.
		/// </summary>
		protected PlayerState PlayerState
		{
			get
			{
				return (PlayerState) GetState();
			}
		}

        #region ICaseEventLog Members
		CaseEventLog ICaseEventLog.EventLog
		{
			get { return PlayerState.EventLog; }
		}
        #endregion

        #region IBatchMode Members

		/// <summary>
		/// Stores the flag without effect until the next Setup reads it.
		/// </summary>
		bool IBatchMode.BatchMode
		{
			get { return _BatchMode; }
			set { _BatchMode = value; }
		}

        #endregion
    }
}
