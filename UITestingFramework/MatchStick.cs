namespace UITestingFramework
{
	/// <summary>
	/// Compares one aspect of two states: Object1 is the current state, Object2 the expected one.
	/// </summary>
	public abstract class MatchStick
	{
		private object _Object1;
		private object _Object2;
		private MatchLog _MatchLog;

		public bool Matches(object aObject1, object aObject2, MatchLog aMatchLog)
		{
			_Object1 = aObject1;
			_Object2 = aObject2;
			_MatchLog = aMatchLog;
			return InternalMatches();
		}

		protected abstract bool InternalMatches();

		/// <summary>
		/// The node being compared and what this stick compares: LeftMatchStick in the node
		/// Case1550OneWord/Label gives Case1550OneWord/Label.Left.
		/// </summary>
		protected string GetName()
		{
			string lName = GetType().Name;
			if (lName.EndsWith("MatchStick"))
			{
				lName = lName.Substring(0, lName.Length - "MatchStick".Length);
			}
			return _MatchLog.Node + "." + lName;
		}

		protected object Object1
		{
			get { return _Object1; }
		}

		protected object Object2
		{
			get { return _Object2; }
		}

		protected MatchLog MatchLog
		{
			get { return _MatchLog; }
		}
	}
}
