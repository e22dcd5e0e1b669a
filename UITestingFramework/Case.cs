using System;
using System.Text.RegularExpressions;

namespace UITestingFramework
{
	/// <summary>
	/// A visual test case. The controller runs it: Setup, Test, Block, then its state is extracted
	/// and compared with the expected one before TearDown.
	/// </summary>
	public abstract class Case
	{
		private CaseState _State;
		private CaseState _CurrentState;
		private string _Error;

		protected Case()
		{
		}

		/// <summary>
		/// Runs the case and compares its state with aExpectedState, when there is one, into
		/// aMatchLog. An exception anywhere is kept in Error and the run returns false.
		/// </summary>
		public bool Run(bool aBatchMode, CaseState aExpectedState, MatchLog aMatchLog)
		{
			bool rMatches = false;
			_CurrentState = null;
			_Error = null;
			try
			{
				try
				{
					if (this is IBatchMode)
					{
						((IBatchMode)this).BatchMode = aBatchMode;
					}
					Setup();
					Test();
					Block();
					// Extracted before TearDown, which lets go of what the state samples.
					GetState().ExtractTestValues();
					if (aExpectedState != null)
					{
						rMatches = MatchMaker.Match(GetType().Name, GetState(), aExpectedState, aMatchLog);
					}
					_CurrentState = CaseStateFile.Copy(GetState());
				}
				finally
				{
					// So the kept state holds no live controls; TearDown can run after a failed
					// Setup.
					TestObject = null;
					TearDown();
				}
			}
			catch (Exception e)
			{
				_Error = e.Message;
				rMatches = false;
			}
			return rMatches;
		}

		public virtual void Block()
		{
		}

		protected virtual void Setup()
		{
		}

		protected virtual void TearDown()
		{
		}

		protected virtual void Test()
		{
		}

		public abstract Type StateType { get; }

		/// <summary>
		/// The state is created once from StateType and kept for every run of the case.
		/// </summary>
		protected CaseState GetState()
		{
			if (_State == null)
			{
				_State = (CaseState)Activator.CreateInstance(StateType);
			}
			return _State;
		}

		protected object TestObject
		{
			get { return GetState().TestObject; }
			set { GetState().TestObject = value; }
		}

		/// <summary>
		/// A copy of the state that the last run extracted, or null when it did not get that far.
		/// </summary>
		public CaseState CurrentState
		{
			get { return _CurrentState; }
		}

		/// <summary>
		/// The message of the exception that ended the last run, or null.
		/// </summary>
		public string Error
		{
			get { return _Error; }
		}

		/// <summary>
		/// The digits of the type name: Case1550OneWord gives 1550, KerningCase gives none.
		/// </summary>
		public string Number
		{
			get { return Regex.Match(GetType().Name, @"\d+").Value; }
		}

		/// <summary>
		/// The type name after its number: Case1550OneWord gives OneWord, KerningCase itself.
		/// </summary>
		public string Name
		{
			get
			{
				Match lMatch = Regex.Match(GetType().Name, @"\d+");
				return lMatch.Success ? GetType().Name.Substring(lMatch.Index + lMatch.Length) : GetType().Name;
			}
		}
	}
}
