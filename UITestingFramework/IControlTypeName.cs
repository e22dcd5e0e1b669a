namespace UITestingFramework
{
	/// <summary>
	/// A state that names the type of the control it was taken from.
	/// </summary>
	public interface IControlTypeName
	{
		string Name { get; }
	}
}
