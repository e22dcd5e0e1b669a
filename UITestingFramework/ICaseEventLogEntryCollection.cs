namespace UITestingFramework
{
	/// <summary>
	/// A state whose event log entries are compared.
	/// </summary>
	public interface ICaseEventLogEntryCollection
	{
		CaseEventLogEntryCollection Entries { get; }
	}
}
