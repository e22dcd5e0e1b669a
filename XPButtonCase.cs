/*
 * Test case that places an XPButton on a ControlSystem overlay over the shared test form and logs
 * player activity into its XPButtonCaseState. Setup must run first: it builds the ControlSystem,
 * subscribes four player handlers that write to the state's event log, hands the state the
 * offscreen bitmap, paints once, and speeds the player up in batch mode. TearDown removes the same
 * handlers and drops the ControlSystem and bitmap, after which ControlSystem returns null and
 * Block throws NullReferenceException.
 */
using System;
using UITestingFramework;

namespace melriNo
{
	public class XPButtonCase : Case, ICaseEventLog, IBatchMode
	{
		private ControlSystem _ControlSystem;
		private XPButton _XPButton;
		/// <summary>
		/// Set through IBatchMode before Setup runs; Setup reads it only at its end to decide
		/// whether to call ThrottleUp.
		/// </summary>
		private bool _BatchMode = false;

		private void ThrottleUp()
		{
			ControlSystem.Player.Speed = 50;
		}

		#region EventLog

		private void InstructionStartedHandler(Player aPlayer, Instruction aInstruction)
		{
			CaseEventLogEntry lEntry = new CaseEventLogEntry("  " + aInstruction.ToString() + " Started.");
			this.XPButtonCaseState.EventLog.Entries.Add(lEntry);
		}

		private void InstructionCompletedHandler(Player aPlayer, Instruction aInstruction)
		{
			this.XPButtonCaseState.EventLog.UpdateCurrentSummary("  " + aInstruction.ToString() + " Completed.");
		}

		private void PlayerStartedHandler(Player aPlayer)
		{
			this.XPButtonCaseState.EventLog.Entries.Add(new CaseEventLogEntry("Player Started"));
		}

		private void PlayerCompletedHandler(Player aPlayer)
		{
			this.XPButtonCaseState.EventLog.Entries.Add(new CaseEventLogEntry("Player Completed"));
		}

		#endregion

		public override Type StateType
		{
			get { return typeof(XPButtonCaseState); }
		}

		protected override void Setup()
		{
			TestingServices.TestForm.Location = System.Drawing.Point.Empty;
			TestingServices.TestForm.ClientSize = new System.Drawing.Size(492, 465);
			// For Number 3 and Name "Click" the title reads "3.Click - Testing Framework [Test
			// Form]".
			TestingServices.TestForm.Text = Number + "." + Name + " - Testing Framework [Test Form]";

			_ControlSystem = new ControlSystem();
			_ControlSystem.Form = TestingServices.TestForm;
			_ControlSystem.Player.AnimateCursor = true;

			_ControlSystem.Player.Started += new PlayerStartedDelegate(PlayerStartedHandler);
			_ControlSystem.Player.Completed += new PlayerCompletedDelegate(PlayerCompletedHandler);
			_ControlSystem.Player.InstructionStarted += new InstructionStartedDelegate(InstructionStartedHandler);
			_ControlSystem.Player.InstructionCompleted += new InstructionCompletedDelegate(InstructionCompletedHandler);

			// Entries from any earlier run are removed so the log holds only this run's player
			// activity.
			this.XPButtonCaseState.EventLog.Entries.Clear();

			// The state needs this bitmap before its ExtractTestValues runs, since that method
			// passes it to RectangleColorSample for each control.
			this.XPButtonCaseState.Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
			_XPButton = new XPButton();
			_XPButton.Bounds.Location = new Point(8, 8);

			_XPButton.Parent = ControlSystem.ControlOverlay;

			TestObject = this.ControlSystem.ControlOverlay;

			_ControlSystem.PaintDeck.FormBlaster.Paint();

			if (_BatchMode) ThrottleUp();
		}

		protected override void TearDown()
		{
			// Removing a fresh delegate instance works because delegates compare equal when their
			// target and method match.
			_ControlSystem.Player.Started -= new PlayerStartedDelegate(PlayerStartedHandler);
			_ControlSystem.Player.Completed -= new PlayerCompletedDelegate(PlayerCompletedHandler);
			_ControlSystem.Player.InstructionStarted -= new InstructionStartedDelegate(InstructionStartedHandler);
			_ControlSystem.Player.InstructionCompleted -= new InstructionCompletedDelegate(InstructionCompletedHandler);

			_ControlSystem.Form = null;
			_ControlSystem = null;

			// Clearing the bitmap leaves the state with no reference to the torn-down
			// ControlSystem's offscreen.
			this.XPButtonCaseState.Offscreen = null;
		}

		protected XPButtonCaseState XPButtonCaseState
		{
			// Throws InvalidCastException unless the base state is an XPButtonCaseState, the type
			// that StateType names.
			get { return (XPButtonCaseState)base.GetState(); }
		}

		public ControlSystem ControlSystem
		{
			get { return _ControlSystem ; }
		}

		public XPButton XPButton
		{
			get { return _XPButton ; }
		}

		public override void Block()
		{
			_ControlSystem.Player.Block();
		}

		CaseEventLog ICaseEventLog.EventLog
		{
			get { return this.XPButtonCaseState.EventLog ; }
		}

		bool IBatchMode.BatchMode
		{
			get { return _BatchMode ; } 
			set { _BatchMode = value ; }
		}
	}
}
