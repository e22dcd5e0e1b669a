/*
 * Typed list of ContainerCaseState snapshots that rejects duplicates on Add and absent items on
 * Remove. Its custom serialization writes the inner list and only rebuilds it after
 * deserialization finishes.
 */
using System;
using System.Collections;
using System.Runtime;
using System.Runtime.Serialization;

namespace melriNo
{
	[Serializable]
	public class ContainerCaseStateCollection : CollectionBase,
		ISerializable,
		IDeserializationCallback
	{
		#region Serialization Lists
		private ArrayList _StreamedInnerList;
		#endregion
		
		public ContainerCaseStateCollection() : base()
		{
		}
		
		public void Add(ContainerCaseState aContainerCaseState)
		{			
			// Contains compares with Equals, so adding the same instance twice throws.
			if (InnerList.Contains(aContainerCaseState))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aContainerCaseState.GetType().Name));
			}
			
			InnerList.Add(aContainerCaseState);
		}
		
		public void Remove(ContainerCaseState aContainerCaseState)
		{				
			if (!InnerList.Contains(aContainerCaseState))
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aContainerCaseState.GetType().Name));
			}

			InnerList.Remove(aContainerCaseState);
		}
		
		public ContainerCaseState this[int aIndex]
		{
			get
			{
				return (ContainerCaseState)InnerList[aIndex];
			}
		}
		
		#region Serialization
		protected ContainerCaseStateCollection(SerializationInfo aInfo, StreamingContext aContext)
		{
			// The items are held aside here rather than added. OnDeserialization re-adds them
			// through Add once the whole object graph is deserialized, then drops the temporary
			// list.
			_StreamedInnerList = (ArrayList)aInfo.GetValue("_StreamedInnerList", typeof(ArrayList));
		}
		
		void ISerializable.GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_StreamedInnerList", InnerList);
		}
		
		void IDeserializationCallback.OnDeserialization(object aSender)
		{
			foreach (ContainerCaseState tOneMatchPair in _StreamedInnerList)
			{
				Add(tOneMatchPair);
			}
			
			_StreamedInnerList = null;
		}
		#endregion
	}
}
