namespace UITestingFramework
{
	/// <summary>
	/// A match stick that compares one property value, read through the interface it names.
	/// </summary>
	public abstract class PropertyValueMatchStick : MatchStick
	{
		public abstract System.Type PropertyValueType { get; }
	}
}
