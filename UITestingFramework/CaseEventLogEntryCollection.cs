using System;

namespace UITestingFramework
{
	/// <summary>
	/// Ordered entries of a case's event log.
	/// </summary>
	[Serializable]
	public class CaseEventLogEntryCollection : System.Collections.CollectionBase
	{
		public void Add(CaseEventLogEntry aCaseEventLogEntry)
		{
			InnerList.Add(aCaseEventLogEntry);
		}

		public CaseEventLogEntry this[int aIndex]
		{
			get { return (CaseEventLogEntry)InnerList[aIndex]; }
		}
	}
}
