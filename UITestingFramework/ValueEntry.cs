namespace UITestingFramework
{
	/// <summary>
	/// A log line for one compared value: what it is and what it should be.
	/// </summary>
	public class ValueEntry : MatchEntry
	{
		public ValueEntry(object aObject1, object aObject2, string aValue1, string aValue2, MatchEntryStatus aStatus, string aName, System.Type aType)
			: base(aObject1, aName + ": " + aValue1 + (aStatus == MatchEntryStatus.Match ? " equals " : " should be ") + aValue2 + " (" + aType.Name + ")", aStatus)
		{
		}
	}
}
