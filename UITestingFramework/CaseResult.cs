namespace UITestingFramework
{
	/// <summary>
	/// How the last run of a case came out.
	/// </summary>
	public enum CaseResult
	{
		NotRun,
		Passed,
		Failed,
		NoExpectedState,
		Error
	}
}
