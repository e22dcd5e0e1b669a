/*
 * Builds and drives the controller's window: a list of the cases with their marks and results, a
 * bar with the Run, Run all and Approve buttons and a summary, and tabs with the selected case's
 * match log and event log. Each button hands its command to Run, which disables the buttons, shows
 * any thrown exception in a message box, and then refreshes every result row, the summary and the
 * logs from the controller. Selecting a case only refreshes the two logs. Each list item's Tag
 * holds its case, which is how rows are mapped back to the controller's results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UITestingFramework
{
	/// <summary>
	/// The controller's window: the cases with their marks and last results, the commands, and the
	/// match log and event log of the selected case.
	/// </summary>
	public class Monitor
	{
		private CaseController _CaseController;
		private Form _Form;
		private ListView _CaseList;
		private Button _RunButton;
		private Button _RunAllButton;
		private Button _ApproveButton;
		private System.Windows.Forms.Label _SummaryLabel;
		private ListBox _MatchLogList;
		private ListBox _EventLogList;

		/// <summary>
		/// The form fills the left of the screen from top to bottom; the program moves it where it
		/// wants before it is shown.
		/// </summary>
		public Monitor(CaseController aCaseController)
		{
			_CaseController = aCaseController;

			_Form = new Form();
			_Form.Text = aCaseController.CaseResource + " - Testing Framework [Monitor]";
			_Form.StartPosition = FormStartPosition.Manual;
			_Form.Location = Point.Empty;
			_Form.Size = new Size(600, Screen.PrimaryScreen.WorkingArea.Height);

			_CaseList = new ListView();
			_CaseList.View = View.Details;
			_CaseList.FullRowSelect = true;
			_CaseList.HideSelection = false;
			_CaseList.MultiSelect = false;
			_CaseList.Dock = DockStyle.Fill;
			_CaseList.Columns.Add("Case", 180);
			_CaseList.Columns.Add("Marks", 200);
			_CaseList.Columns.Add("Result", 180);
			foreach (Case lCase in aCaseController.Cases)
			{
				// A numbered case shows its number and name, so Case1550OneWord reads
				// 1550.OneWord, while KerningCase has no digits and reads KerningCase. The Result
				// cell starts empty and is filled by ShowResults.
				ListViewItem lItem = new ListViewItem(new string[] { (lCase.Number == "" ? "" : lCase.Number + ".") + lCase.Name, GetMarks(lCase), "" });
				lItem.Tag = lCase;
				_CaseList.Items.Add(lItem);
			}
			_CaseList.SelectedIndexChanged += new EventHandler(CaseListSelectedIndexChangedHandler);

			_RunButton = NewButton("Run", new EventHandler(RunButtonClickHandler));
			_RunAllButton = NewButton("Run all", new EventHandler(RunAllButtonClickHandler));
			_ApproveButton = NewButton("Approve", new EventHandler(ApproveButtonClickHandler));
			_SummaryLabel = new System.Windows.Forms.Label();
			_SummaryLabel.AutoSize = true;
			_SummaryLabel.Margin = new Padding(6, 8, 3, 3);
			FlowLayoutPanel lCommands = new FlowLayoutPanel();
			lCommands.Dock = DockStyle.Top;
			lCommands.Height = 34;
			lCommands.Controls.AddRange(new System.Windows.Forms.Control[] { _RunButton, _RunAllButton, _ApproveButton, _SummaryLabel });

			_MatchLogList = new ListBox();
			_EventLogList = new ListBox();
			TabControl lLogs = new TabControl();
			lLogs.Dock = DockStyle.Bottom;
			lLogs.Height = 160;
			lLogs.TabPages.Add(NewPage("Match log", _MatchLogList));
			lLogs.TabPages.Add(NewPage("Event log", _EventLogList));

			// The fill list is added before the docked log tabs and command bar, so WinForms docks
			// those two first and the list takes only the space they leave.
			_Form.Controls.Add(_CaseList);
			_Form.Controls.Add(lLogs);
			_Form.Controls.Add(lCommands);

			// Selecting the first case raises SelectedIndexChanged, which loads its logs;
			// ShowResults then writes NotRun on every row and a summary of zero counts.
			if (_CaseList.Items.Count > 0)
			{
				_CaseList.Items[0].Selected = true;
			}
			ShowResults();
		}

		private static Button NewButton(string aText, EventHandler aClickHandler)
		{
			Button rButton = new Button();
			rButton.Text = aText;
			rButton.Click += aClickHandler;
			return rButton;
		}

		private static TabPage NewPage(string aText, ListBox aListBox)
		{
			TabPage rPage = new TabPage(aText);
			aListBox.Dock = DockStyle.Fill;
			aListBox.HorizontalScrollbar = true;
			rPage.Controls.Add(aListBox);
			return rPage;
		}

		/// <summary>
		/// The case's attributes but IsAncestor, without their Attribute suffix.
		/// </summary>
		private static string GetMarks(Case aCase)
		{
			string rMarks = "";
			// Passing true also returns attributes inherited from ancestor classes. An attribute
			// named SlowAttribute would show as Slow, and two marks are joined as in Slow, Visual.
			foreach (object lAttribute in aCase.GetType().GetCustomAttributes(true))
			{
				if (!(lAttribute is IsAncestorAttribute))
				{
					string lName = lAttribute.GetType().Name;
					rMarks += (rMarks == "" ? "" : ", ") + (lName.EndsWith("Attribute") ? lName.Substring(0, lName.Length - "Attribute".Length) : lName);
				}
			}
			return rMarks;
		}

		private Case SelectedCase
		{
			// MultiSelect is off, so there is at most one selected item; with none, the handlers
			// do nothing.
			get { return _CaseList.SelectedItems.Count > 0 ? (Case)_CaseList.SelectedItems[0].Tag : null; }
		}

		/// <summary>
		/// The commands wait while a case runs, since a running case pumps messages.
		/// </summary>
		private void Run(MethodInvoker aCommand)
		{
			_RunButton.Enabled = _RunAllButton.Enabled = _ApproveButton.Enabled = false;
			try
			{
				aCommand();
			}
			catch (Exception e)
			{
				// Case.Run and CaseController.Run catch their own errors, so this mainly reports
				// Approve's exceptions, such as a case that has no state to approve or a file that
				// cannot be written.
				MessageBox.Show(_Form, e.Message, _Form.Text);
			}
			finally
			{
				// This runs in finally, so the buttons come back and the rows are refreshed even
				// when the command threw.
				_RunButton.Enabled = _RunAllButton.Enabled = _ApproveButton.Enabled = true;
				ShowResults();
			}
		}

		private void RunButtonClickHandler(object aSender, EventArgs aArgs)
		{
			Case lCase = SelectedCase;
			if (lCase != null)
			{
				// The case is read once before the command runs, so a selection made while it runs
				// does not change which case is run. A single run is not in batch mode, whereas
				// Run all is.
				Run(delegate { _CaseController.Run(lCase, false); });
			}
		}

		private void RunAllButtonClickHandler(object aSender, EventArgs aArgs)
		{
			Run(delegate { _CaseController.RunAll(); });
		}

		private void ApproveButtonClickHandler(object aSender, EventArgs aArgs)
		{
			Case lCase = SelectedCase;
			if (lCase != null)
			{
				Run(delegate { _CaseController.Approve(lCase); });
			}
		}

		private void CaseListSelectedIndexChangedHandler(object aSender, EventArgs aArgs)
		{
			ShowLogs();
		}

		private void ShowResults()
		{
			foreach (ListViewItem lItem in _CaseList.Items)
			{
				Case lCase = (Case)lItem.Tag;
				string lMessage = _CaseController.GetMessage(lCase);
				// A case that was never run shows NotRun; a case with an error shows, for example,
				// Error: followed by its message.
				lItem.SubItems[2].Text = _CaseController.GetResult(lCase) + (lMessage == null ? "" : ": " + lMessage);
			}
			_SummaryLabel.Text = String.Format("{0} passed, {1} failed, {2} no expected state, {3} error",
				_CaseController.Count(CaseResult.Passed), _CaseController.Count(CaseResult.Failed),
				_CaseController.Count(CaseResult.NoExpectedState), _CaseController.Count(CaseResult.Error));
			ShowLogs();
		}

		private void ShowLogs()
		{
			// Both lists are cleared first, so a case that has no match log yet, or no event log,
			// shows empty lists.
			_MatchLogList.Items.Clear();
			_EventLogList.Items.Clear();
			Case lCase = SelectedCase;
			if (lCase == null)
			{
				return;
			}
			MatchLog lMatchLog = _CaseController.GetMatchLog(lCase);
			if (lMatchLog != null)
			{
				foreach (MatchEntry lEntry in lMatchLog)
				{
					// The list box shows each entry's ToString, for example Mismatch: followed by
					// the summary.
					_MatchLogList.Items.Add(lEntry);
				}
			}
			// The event log comes from the case object itself, not from its saved or current
			// state.
			if (lCase is ICaseEventLog)
			{
				foreach (CaseEventLogEntry lEntry in ((ICaseEventLog)lCase).EventLog.Entries)
				{
					_EventLogList.Items.Add(lEntry);
				}
			}
		}

		public Form Form
		{
			get { return _Form; }
		}
	}
}
