namespace UITestingFramework
{
	/// <summary>
	/// One line of a match log.
	/// </summary>
	public class MatchEntry
	{
		private object _Object;
		private string _Summary;
		private MatchEntryStatus _Status;

		public MatchEntry(object aObject, string aSummary, MatchEntryStatus aStatus)
		{
			_Object = aObject;
			_Summary = aSummary;
			_Status = aStatus;
		}

		public object Object
		{
			get { return _Object; }
		}

		public string Summary
		{
			get { return _Summary; }
		}

		public MatchEntryStatus Status
		{
			get { return _Status; }
		}

		public override string ToString()
		{
			return _Status + ": " + _Summary;
		}
	}
}
