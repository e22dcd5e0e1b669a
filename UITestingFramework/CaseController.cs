using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace UITestingFramework
{
	/// <summary>
	/// Finds the program's cases, runs them, compares each state with the one saved in the case
	/// directory, and approves states. Closing its monitor ends the program.
	/// </summary>
	public class CaseController : ApplicationContext
	{
		private string _CaseResource;
		private string _CaseDirectory;
		private Case[] _Cases;
		private Hashtable _Results = new Hashtable();
		private Hashtable _Messages = new Hashtable();
		private Hashtable _MatchLogs = new Hashtable();
		private Monitor _Monitor;

		public CaseController(string aCaseResource, string aCaseDirectory)
		{
			_CaseResource = aCaseResource;
			_CaseDirectory = aCaseDirectory;

			// Cases are the concrete subclasses of Case that are not themselves ancestors,
			// numbered ones first in number order.
			ArrayList lCases = new ArrayList();
			foreach (Type lType in typeof(Case).Assembly.GetTypes())
			{
				if (lType.IsSubclassOf(typeof(Case)) && !lType.IsAbstract && !lType.IsDefined(typeof(IsAncestorAttribute), false))
				{
					lCases.Add(Activator.CreateInstance(lType));
				}
			}
			_Cases = (Case[])lCases.ToArray(typeof(Case));
			Array.Sort(_Cases, delegate (Case aCase1, Case aCase2)
			{
				return String.CompareOrdinal(SortKey(aCase1), SortKey(aCase2));
			});

			_Monitor = new Monitor(this);
			MainForm = _Monitor.Form;
		}

		private static string SortKey(Case aCase)
		{
			return aCase.Number == "" ? "~" + aCase.Name : aCase.Number.PadLeft(10, '0');
		}

		private string GetPath(Case aCase)
		{
			return Path.Combine(_CaseDirectory, aCase.GetType().Name);
		}

		/// <summary>
		/// Runs one case against its saved state. A missing file is no expected state; a file that
		/// cannot be read is the case's error.
		/// </summary>
		public CaseResult Run(Case aCase, bool aBatchMode)
		{
			MatchLog lMatchLog = new MatchLog();
			CaseState lExpectedState = null;
			string lLoadError = null;
			try
			{
				lExpectedState = CaseStateFile.Load(GetPath(aCase));
			}
			catch (Exception e)
			{
				lLoadError = "The expected state cannot be read: " + e.Message;
			}

			bool lMatches = aCase.Run(aBatchMode, lExpectedState, lMatchLog);

			CaseResult rResult;
			if (aCase.Error != null || lLoadError != null)
			{
				rResult = CaseResult.Error;
				_Messages[aCase] = aCase.Error != null ? aCase.Error : lLoadError;
			}
			else
			{
				rResult = lExpectedState == null ? CaseResult.NoExpectedState : (lMatches ? CaseResult.Passed : CaseResult.Failed);
				_Messages.Remove(aCase);
			}
			_Results[aCase] = rResult;
			_MatchLogs[aCase] = lMatchLog;
			return rResult;
		}

		/// <summary>
		/// Runs every case in batch mode.
		/// </summary>
		public void RunAll()
		{
			foreach (Case lCase in _Cases)
			{
				Run(lCase, true);
			}
		}

		/// <summary>
		/// Saves the state of the case's last run as its expected state.
		/// </summary>
		public void Approve(Case aCase)
		{
			if (aCase.CurrentState == null)
			{
				throw new InvalidOperationException(aCase.Number + "." + aCase.Name + " has no state to approve; run it first.");
			}
			Directory.CreateDirectory(_CaseDirectory);
			CaseStateFile.Save(aCase.CurrentState, GetPath(aCase));
		}

		public CaseResult GetResult(Case aCase)
		{
			return _Results.Contains(aCase) ? (CaseResult)_Results[aCase] : CaseResult.NotRun;
		}

		/// <summary>
		/// The error of the case's last run, or null.
		/// </summary>
		public string GetMessage(Case aCase)
		{
			return (string)_Messages[aCase];
		}

		public MatchLog GetMatchLog(Case aCase)
		{
			return (MatchLog)_MatchLogs[aCase];
		}

		public int Count(CaseResult aResult)
		{
			int rCount = 0;
			foreach (Case lCase in _Cases)
			{
				if (GetResult(lCase) == aResult)
				{
					rCount++;
				}
			}
			return rCount;
		}

		public Case[] Cases
		{
			get { return _Cases; }
		}

		public string CaseResource
		{
			get { return _CaseResource; }
		}

		public Monitor Monitor
		{
			get { return _Monitor; }
		}
	}
}
