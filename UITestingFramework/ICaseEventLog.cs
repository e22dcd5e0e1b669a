namespace UITestingFramework
{
	/// <summary>
	/// A case whose event log the monitor shows.
	/// </summary>
	public interface ICaseEventLog
	{
		CaseEventLog EventLog { get; }
	}
}
