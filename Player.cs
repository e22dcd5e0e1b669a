using System;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Summary description for Player.
	/// </summary>
	public class Player
	{
		#region Class Members

		//
		// Data Objects
		//

		/// <summary>
		/// Instructions to play.
		/// </summary>
		private InstructionCollection _Instructions;

		private ControlSystem _ControlSystem;

		/// <summary>
		/// Used to pace execution of each instruction.
		/// </summary>
		private StopWatch _StopWatch;

		/// <summary>
		/// Move the cursor along with simulated mouse input?
		/// </summary>
		private bool _AnimateCursor;

		/// <summary>
		/// Initial speed
		/// </summary>
		private int _InitialSpeed;

		/// <summary>
		/// Current delay speed
		/// </summary>
		private int _Speed;

		/// <summary>
		/// Instant playback?
		/// </summary>
		private bool _InstantPlaying;

		/// <summary>
		/// Playing now?
		/// </summary>
		private bool _Playing;

		/// <summary>
		/// Subscribers for playback started notifications.
		/// </summary>
		private PlayerStartedDelegate _StartedDelegate;

		/// <summary>
		/// Subscribers for playback completed notifications.
		/// </summary>
		private PlayerCompletedDelegate _CompletedDelegate;

		/// <summary>
		/// Subscribers for instruction playback started notifications.
		/// </summary>
		private InstructionStartedDelegate _InstructionStartedDelegate;
	
		/// <summary>
		/// Subscribers for instruction playback completed notifications.
		/// </summary>
		private InstructionCompletedDelegate _InstructionCompletedDelegate;
	
		#endregion

		#region Constructors

		public Player(ControlSystem aControlSystem)
		{
			_ControlSystem = aControlSystem;

			_Instructions = new InstructionCollection();

			_InitialSpeed = Instruction.DefaultSpeed;
			_Speed = Instruction.DefaultSpeed;
		}

		#endregion

		#region StopWatch

		/// <summary>
		/// Runs on a timer thread. The watch is stopped so that no further buzz arrives while the
		/// instruction runs. The work is then marshalled to the form's UI thread, where controls
		/// may be touched.
		/// </summary>
		private void StopWatchBuzzHandler(StopWatch aStopWatch)
		{
			//
			// STEP 1. Stop the stop watch.
			//
			_StopWatch.Stop();

			//
			// STEP 2. Send a message to the application.
			//
			_ControlSystem.Form.BeginInvoke(new BeginInvokeDelegate(SystemWindowsFormBeginInvokeHandler));

		}

		#endregion

		#region Handle BeginInvoke

		private void SystemWindowsFormBeginInvokeHandler()
		{
			//
			// STEP 3. Execute the next instruction.
			//
			if (_Instructions.Count > 0)
			{
				// Instructions are consumed from the front, so the queue empties as playback
				// proceeds.
				Instruction aInstruction = _Instructions[0];
				_Instructions.Remove(aInstruction);

				try
				{
					TriggerInstructionStarted(aInstruction);
					aInstruction.Play();
					TriggerInstructionCompleted(aInstruction);
				}
				catch
				{
					// A failing instruction ends timed playback as it ends instant playback:
					// Playing clears without Completed, and the exception goes on.
					_StopWatch.Buzz-=new StopWatchDelegate(StopWatchBuzzHandler);
					_StopWatch=null;
					_Playing=false;
					throw;
				}

				// An instruction at the default speed follows the player's current Speed. Any
				// other value sets its own delay. Example: with player Speed 200, a default
				// instruction waits 200 ms before the next step, and one added with 1000 waits
				// 1000 ms.
				if (aInstruction.Speed == Instruction.DefaultSpeed )
				{
					_StopWatch.Interval = _Speed;
				}
				else
				{
					_StopWatch.Interval = aInstruction.Speed;
				}

				_StopWatch.Start();
			}
			else
			{
				// Completion is raised once the queue is empty, and Playing clears after the
				// Completed handlers run.
				_StopWatch.Buzz-=new StopWatchDelegate(StopWatchBuzzHandler);
				_StopWatch=null;
				TriggerCompleted();
				_Playing=false;
			}
		}

		#endregion

		#region Class Methods

		/// <summary>
		/// Add an instruction to the list to be played.
		/// </summary>
		public void Add(Instruction aInstruction)
		{
			_Instructions.Add(aInstruction);
			aInstruction.ControlSystem = _ControlSystem;
		}

		public void Add(Instruction aInstruction, int aSpeed)
		{
			// Speed is set before the instruction is queued. A value equal to
			// Instruction.DefaultSpeed still follows the player's speed.
			aInstruction.Speed = aSpeed;
			_Instructions.Add(aInstruction);
			aInstruction.ControlSystem = _ControlSystem;
		}

		public void Clear()
		{
			// Calls made during timed playback are ignored, so the queue cannot be emptied
			// mid-run.
			if (!_Playing)
			{
				_Instructions.Clear();
			}
		}

		/// <summary>
		/// Plays synchronously. Completed fires here because the instant branch of Play does not
		/// raise it. This throws when the queue is empty; a later Play is timed again all the same.
		/// </summary>
		public void InstantPlay()
		{
			_InstantPlaying = true;
			try
			{
				Play();
				TriggerCompleted();
			}
			finally
			{
				_InstantPlaying = false;
			}
		}

		/// <summary>
		/// Like the parameterless overload, this one raises Completed after the instant play.
		/// </summary>
		public void InstantPlay(Instruction aInstruction)
		{
			_InstantPlaying = true;
			try
			{
				Add(aInstruction);
				Play();
				TriggerCompleted();
			}
			finally
			{
				_InstantPlaying = false;
			}
		}
		
		public void InstantPlay(InstructionCollection aInstructions)
		{
			_InstantPlaying = true;
			try
			{
				foreach (Instruction aInstruction in aInstructions)
				{
					this.Add(aInstruction);
				}
				Play();
				TriggerCompleted();
			}
			finally
			{
				_InstantPlaying = false;
			}
		}
		
		public void Play()
		{
			// An empty queue throws before Started is raised.
			if (_Instructions.Count == 0)
			{
				throw new Exception(GetType().FullName + ".Play(): No instructions to play");
			}

			TriggerStarted();

			//
			// STEP 1. Determine whether instruction is instant
			//
			if (!_InstantPlaying)
			{
				//
				// STEP 2. Play the first instruction.
				//
				_Playing = true;

				// The first instruction runs only after one full interval, taken from
				// StopWatch.DefaultInterval, not from Speed.
				_StopWatch = new StopWatch();
				_StopWatch.Buzz+=new StopWatchDelegate(StopWatchBuzzHandler);
				_StopWatch.Start();
			}
			else
			{
				_Playing = true;

				try
				{
					// Every instruction runs on the calling thread with no delay, and its own
					// Speed is ignored.
					foreach (Instruction aInstruction in _Instructions)
					{
						TriggerInstructionStarted(aInstruction);
						aInstruction.Play();
						TriggerInstructionCompleted(aInstruction);
					}

					// The queue is cleared only when every instruction succeeds. After an
					// exception the queue still holds all of them, including those already played.
					_Instructions.Clear();
				}
				finally
				{
					_Playing = false;
				}
			}
		}

		public void Block()
		{
			// Pumps messages so that the BeginInvoke steps can run. It returns only after timed
			// playback finishes, and it spins if called from a thread other than the UI thread.
			while (_Playing)
			{
				Application.DoEvents();
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Animate cursor. For testing or demonstration purposes.
		/// </summary>
		public bool AnimateCursor
		{
			get { return _AnimateCursor; }
			set { _AnimateCursor = value; }
		}

		public bool HasInstructions
		{
			get { return (_Instructions.Count > 0); }
		}

			
		/// <summary>
		/// Set/Get the speed between instructions in milliseconds.
		/// </summary>
		public int InitialSpeed
		{
			// Set by Speed but not read by playback itself.
			get { return _InitialSpeed; }
			set { _InitialSpeed = value; }
		}

		/// <summary>
		/// IS this player playing?
		/// </summary>
		public bool Playing
		{
			get { return _Playing; }
		}

		/// <summary>
		/// Set/Get the speed between instructions in milliseconds.
		/// </summary>
		public int Speed
		{
			set
				{
					// Takes effect at the next step, for instructions left at the default speed.
					_Speed = value;
					_InitialSpeed = _Speed;
				}
			get
				{
					return _Speed;
				}
		}

		#endregion

		#region Started Event

		/// <summary>
		/// Internal function to tell subscribers that play started.
		/// </summary>
		private void TriggerStarted()
		{
			if (_StartedDelegate != null)
			{
				_StartedDelegate(this);
			}
		}

		/// <summary>
		/// Subscribe for play started notification.
		/// </summary>
		public event PlayerStartedDelegate Started
		{
			add
			{
				_StartedDelegate = (PlayerStartedDelegate) Delegator.Add(_StartedDelegate, value);
			}

			remove
			{
				_StartedDelegate = (PlayerStartedDelegate) Delegator.Remove(_StartedDelegate, value);
			}
		}


		#endregion

		#region Completed Event

		/// <summary>
		/// Internal function to tell subscribers that play is comopleted.
		/// </summary>
		private void TriggerCompleted()
		{
			if (_CompletedDelegate != null)
			{
				_CompletedDelegate(this);
			}
		}

		/// <summary>
		/// Subscribe for play completed notification.
		/// </summary>
		public event PlayerCompletedDelegate Completed
		{
			add
			{
				_CompletedDelegate = (PlayerCompletedDelegate) Delegator.Add(_CompletedDelegate, value);
			}

			remove
			{
				_CompletedDelegate = (PlayerCompletedDelegate) Delegator.Remove(_CompletedDelegate, value);
			}
		}

		#endregion

		#region InstructionStarted Event

		/// <summary>
		/// Internal function to tell subscribers that instruction play started.
		/// </summary>
		private void TriggerInstructionStarted(Instruction aInstruction)
		{
			if (_InstructionStartedDelegate != null)
			{
				_InstructionStartedDelegate(this, aInstruction);
			}
		}

		/// <summary>
		/// Subscribe for instruction play started notification.
		/// </summary>
		public event InstructionStartedDelegate InstructionStarted
		{
			add
			{
				_InstructionStartedDelegate = (InstructionStartedDelegate) Delegator.Add(_InstructionStartedDelegate, value);
			}

			remove
			{
				_InstructionStartedDelegate = (InstructionStartedDelegate) Delegator.Remove(_InstructionStartedDelegate, value);
			}
		}

		#endregion

		#region InstructionCompleted Event

		/// <summary>
		/// Internal function to tell subscribers that instruction play is completed.
		/// </summary>
		private void TriggerInstructionCompleted(Instruction aInstruction)
		{
			if (_InstructionCompletedDelegate != null)
			{
				_InstructionCompletedDelegate(this, aInstruction);
			}
		}

		/// <summary>
		/// Subscribe for instruction play completed notification.
		/// </summary>
		public event InstructionCompletedDelegate InstructionCompleted
		{
			add
			{
				_InstructionCompletedDelegate = (InstructionCompletedDelegate) Delegator.Add(_InstructionCompletedDelegate, value);
			}

			remove
			{
				_InstructionCompletedDelegate = (InstructionCompletedDelegate) Delegator.Remove(_InstructionCompletedDelegate, value);
			}
		}

		#endregion

	}

}
