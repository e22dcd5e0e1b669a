using System;
using System.Runtime.Serialization;

namespace UITestingFramework
{
	/// <summary>
	/// What a case captured of its test object. It is serialized, so a run can be compared with
	/// the state saved by an earlier one; the live test object is never saved.
	/// </summary>
	[Serializable]
	public abstract class CaseState
	{
		[NonSerialized]
		private object _TestObject;

		public CaseState()
		{
		}

		/// <summary>
		/// Called after each assignment of TestObject, null included.
		/// </summary>
		protected virtual void AfterSetTestObject()
		{
		}

		public abstract void ExtractTestValues();

		public virtual void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
		}

		public object TestObject
		{
			get { return _TestObject; }
			set
			{
				_TestObject = value;
				AfterSetTestObject();
			}
		}
	}
}
