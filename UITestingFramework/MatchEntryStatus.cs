namespace UITestingFramework
{
	/// <summary>
	/// How one comparison came out.
	/// </summary>
	public enum MatchEntryStatus
	{
		Match,
		Mismatch,
		Failure,
		Error
	}
}
