using System;

namespace UITestingFramework
{
	/// <summary>
	/// Compares two states with every registered match stick that applies to them.
	/// </summary>
	public class MatchMaker
	{
		private MatchMaker()
		{
		}

		/// <summary>
		/// aKey names the node in the log: a string as it is, anything else by its type name. True
		/// when the states are of one type and every stick matches; a stick that throws is an
		/// error.
		/// </summary>
		public static bool Match(object aKey, object aState1, object aState2, MatchLog aMatchLog)
		{
			aMatchLog.EnterNode(aKey is string ? (string)aKey : (aKey == null ? "null" : aKey.GetType().Name));
			try
			{
				if (aState1 == null || aState2 == null || aState1.GetType() != aState2.GetType())
				{
					aMatchLog.Add(new MatchEntry(aState1, aMatchLog.Node + ": " + TypeName(aState1) + " does not match " + TypeName(aState2), MatchEntryStatus.Mismatch));
					return false;
				}
				bool rMatches = true;
				foreach (MatchStick lMatchStick in MatchboxRegistry.CreateMatchSticks(aState1))
				{
					try
					{
						rMatches &= lMatchStick.Matches(aState1, aState2, aMatchLog);
					}
					catch (Exception e)
					{
						aMatchLog.Add(new MatchEntry(aState1, aMatchLog.Node + ": " + lMatchStick.GetType().Name + " failed: " + e.Message, MatchEntryStatus.Error));
						rMatches = false;
					}
				}
				return rMatches;
			}
			finally
			{
				aMatchLog.LeaveNode();
			}
		}

		private static string TypeName(object aState)
		{
			return aState == null ? "no state" : aState.GetType().Name;
		}
	}
}
