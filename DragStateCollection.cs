/*
 * Typed list of DragState snapshots that throws on duplicate Add and on Remove of an absent item.
 * It serializes the inner list and rebuilds it after deserialization completes.
 */
using System;
using System.Collections;
using System.Runtime;
using System.Runtime.Serialization;

namespace melriNo
{
	[Serializable]
	public class DragStateCollection : CollectionBase,
		ISerializable,
		IDeserializationCallback
	{
		#region Serialization Lists
		private ArrayList _StreamedInnerList;
		#endregion
		
		public DragStateCollection() : base()
		{
		}
		
		public void Add(DragState aDragState)
		{			
			// Contains uses Equals, so the same instance cannot be added twice.
			if (InnerList.Contains(aDragState))
			{
				throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.", aDragState.GetType().Name));
			}
			
			InnerList.Add(aDragState);
		}
		
		public void Remove(DragState aDragState)
		{				
			if (!InnerList.Contains(aDragState))
			{
				throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.", aDragState.GetType().Name));
			}

			InnerList.Remove(aDragState);
		}
		
		public DragState this[int aIndex]
		{
			get
			{
				return (DragState)InnerList[aIndex];
			}
		}
		
		#region Serialization
		protected DragStateCollection(SerializationInfo aInfo, StreamingContext aContext)
		{
			// The items are only stored here; OnDeserialization adds them through Add after the
			// full object graph is deserialized and then discards this list.
			_StreamedInnerList = (ArrayList)aInfo.GetValue("_StreamedInnerList", typeof(ArrayList));
		}
		
		void ISerializable.GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_StreamedInnerList", InnerList);
		}
		
		void IDeserializationCallback.OnDeserialization(object aSender)
		{
			foreach (DragState tOneMatchPair in _StreamedInnerList)
			{
				Add(tOneMatchPair);
			}
			
			_StreamedInnerList = null;
		}
		#endregion
	}
}
