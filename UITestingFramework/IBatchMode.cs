namespace UITestingFramework
{
	/// <summary>
	/// A case that can run faster when the controller runs all cases in a row.
	/// </summary>
	public interface IBatchMode
	{
		bool BatchMode { get; set; }
	}
}
