/*
 * Keeps an ordered, typed list of PlayerState objects that rejects adding a state already present
 * and removing one that is absent. Serialization writes the inner list under a single key.
 * Deserialization parks that list in a holding field, and OnDeserialization moves its items into
 * the live list through Add, so the duplicate check applies again.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for PlayerStateCollection.
	/// </summary>
	[Serializable]
	public class PlayerStateCollection : 
		CollectionBase, 
		ISerializable, 
		IDeserializationCallback
	{

		/// <summary>
		/// Non-null only between the deserialization constructor and OnDeserialization; it is set
		/// to null once its items have been copied.
		/// </summary>
		private ArrayList	_StreamedInnerList;

		public PlayerStateCollection()
			: base()
		{
		}

		public void Add( PlayerState aPlayerState )
		{
			// Contains compares with each element's Equals, so adding the same instance twice
			// throws.
			if( InnerList.Contains(aPlayerState) )
				throw new Exception( GetType().FullName + $".Add(): {aPlayerState.GetType().Name} already in collection." );

			InnerList.Add(aPlayerState);
		}

		public void Remove( PlayerState aPlayerState )
		{
			if( ! InnerList.Contains( aPlayerState ) )
				throw new Exception( GetType().FullName + $".Remove(): {aPlayerState.GetType().Name} not in collection." );

			InnerList.Remove(aPlayerState);
		}

		/// <summary>
		/// Read-only; an index out of range throws from ArrayList.
		/// </summary>
		public PlayerState this[int aIndex]
		{
			get
			{
				return (PlayerState) InnerList[aIndex];
			}
		}
		#region ISerializable Members

		protected PlayerStateCollection( SerializationInfo aInfo, StreamingContext aContext ) : base()
		{
			_StreamedInnerList = (ArrayList) aInfo.GetValue("_StreamedInnerList",typeof(ArrayList));
		}

		void ISerializable.GetObjectData( SerializationInfo aInfo, StreamingContext aContext )
		{
			aInfo.AddValue("_StreamedInnerList", InnerList );
		}

        #endregion
        #region IDeserializationCallback Members

		/// <summary>
		/// Re-adds the items in their stored order through Add, then releases the holding list.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object aSender)
		{
			foreach( PlayerState lState in _StreamedInnerList )
			{
				this.Add(lState);
			}
			_StreamedInnerList = null;
		}

        #endregion

	}
}
