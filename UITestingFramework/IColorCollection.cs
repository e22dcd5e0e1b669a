namespace UITestingFramework
{
	/// <summary>
	/// A state whose sampled colours are compared.
	/// </summary>
	public interface IColorCollection
	{
		ColorCollection Colors { get; }
	}
}
