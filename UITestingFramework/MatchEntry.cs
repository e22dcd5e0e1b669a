namespace UITestingFramework
{
	/// <summary>
	/// One line of a match log.
	/// </summary>
	public class MatchEntry
	{
		private string _Summary;
		private MatchEntryStatus _Status;

		/// <summary>
		/// aObject is the state the line is about; the summary names it.
		/// </summary>
		public MatchEntry(object aObject, string aSummary, MatchEntryStatus aStatus)
		{
			_Summary = aSummary;
			_Status = aStatus;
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
