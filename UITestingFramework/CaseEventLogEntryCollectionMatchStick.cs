namespace UITestingFramework
{
	/// <summary>
	/// Fails on a count mismatch, otherwise compares the entries' summaries in index order and
	/// stops at the first that differs.
	/// </summary>
	public class CaseEventLogEntryCollectionMatchStick : MatchStick
	{
		protected override bool InternalMatches()
		{
			CaseEventLogEntryCollection lEntries1 = ((ICaseEventLogEntryCollection)Object1).Entries;
			CaseEventLogEntryCollection lEntries2 = ((ICaseEventLogEntryCollection)Object2).Entries;

			bool rMatches = lEntries1.Count == lEntries2.Count;
			if (rMatches)
			{
				for (int i = 0; rMatches && i < lEntries1.Count; i++)
				{
					rMatches = lEntries1[i].Summary == lEntries2[i].Summary;
					if (!rMatches)
					{
						MatchLog.ValueMismatch(GetName() + "[" + i + "]", Object1, Object2, lEntries1[i].Summary, lEntries2[i].Summary, typeof(CaseEventLogEntry));
					}
				}
			}
			else
			{
				MatchLog.Add(new MatchEntry(Object1, GetName() + string.Format(": count {0} does not equal count {1}", lEntries1.Count, lEntries2.Count), MatchEntryStatus.Failure));
			}
			return rMatches;
		}
	}
}
