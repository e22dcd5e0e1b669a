using System;

namespace UITestingFramework
{
	/// <summary>
	/// What happened while a case ran, one entry an event.
	/// </summary>
	[Serializable]
	public class CaseEventLog
	{
		private CaseEventLogEntryCollection _Entries = new CaseEventLogEntryCollection();

		/// <summary>
		/// Replaces the summary of the newest entry, so an event that completes rewrites the line
		/// its start added.
		/// </summary>
		public void UpdateCurrentSummary(string aSummary)
		{
			_Entries[_Entries.Count - 1].Summary = aSummary;
		}

		public CaseEventLogEntryCollection Entries
		{
			get { return _Entries; }
		}
	}
}
