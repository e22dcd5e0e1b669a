using System;

namespace UITestingFramework
{
	/// <summary>
	/// One line of a case's event log.
	/// </summary>
	[Serializable]
	public class CaseEventLogEntry
	{
		private string _Summary;

		public CaseEventLogEntry(string aSummary)
		{
			_Summary = aSummary;
		}

		public string Summary
		{
			get { return _Summary; }
			set { _Summary = value; }
		}

		public override string ToString()
		{
			return _Summary;
		}
	}
}
