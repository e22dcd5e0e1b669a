namespace melriNo
{
	/// <summary>
	/// Exposes a read-only integer Width; XPButtonCaseState returns its recorded width.
	/// </summary>
	public interface IWidth
	{
		int Width {get;}
	}
}
