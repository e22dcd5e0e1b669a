using System;
using System.Collections;

namespace UITestingFramework
{
	/// <summary>
	/// The lines of one comparison, and the path of the state node that is being compared.
	/// </summary>
	public class MatchLog : CollectionBase
	{
		private ArrayList _Nodes = new ArrayList();

		public void Add(MatchEntry aMatchEntry)
		{
			InnerList.Add(aMatchEntry);
		}

		public MatchEntry this[int aIndex]
		{
			get { return (MatchEntry)InnerList[aIndex]; }
		}

		public void ValueMatch<V>(string aName, object aObject1, object aObject2, V aValue1, V aValue2, Type aType)
		{
			Add(new ValueEntry(aObject1, aObject2, Convert.ToString(aValue1), Convert.ToString(aValue2), MatchEntryStatus.Match, aName, aType));
		}

		public void ValueMismatch<V>(string aName, object aObject1, object aObject2, V aValue1, V aValue2, Type aType)
		{
			Add(new ValueEntry(aObject1, aObject2, Convert.ToString(aValue1), Convert.ToString(aValue2), MatchEntryStatus.Mismatch, aName, aType));
		}

		public void EnterNode(string aName)
		{
			_Nodes.Add(aName);
		}

		public void LeaveNode()
		{
			_Nodes.RemoveAt(_Nodes.Count - 1);
		}

		/// <summary>
		/// The node path, outermost first: Case1550OneWord/Label.
		/// </summary>
		public string Node
		{
			get { return String.Join("/", (string[])_Nodes.ToArray(typeof(string))); }
		}
	}
}
