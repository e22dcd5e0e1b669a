/*
 * Ordered list of PaintState children that rejects adding an item already present and removing an
 * absent one. Its serialization defers refilling the list until the whole object graph is
 * deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace melriNo
{
  [Serializable]
  public class PaintStateCollection :System.Collections.CollectionBase,ISerializable,IDeserializationCallback
  {
    private System.Collections.ArrayList _StreamedInnerList;

    public PaintStateCollection()
    {
    }
    public void Add(PaintState aPaintState)
    {
      // An item already found by Contains makes Add throw, so each state appears at most once.
      if(InnerList.Contains(aPaintState))
      {
        throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.",aPaintState.GetType().Name));
      }
      InnerList.Add(aPaintState);
    }
    public void Remove(PaintState aPaintState)
    {
      if(!InnerList.Contains(aPaintState))
      {
        throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.",aPaintState.GetType().Name));
      }
      InnerList.Remove(aPaintState);
    }
    #region indexers
    public PaintState this[int aIndex]
    {
      get
      {
        return (PaintState)InnerList[aIndex];
      }
    }
    #endregion
    #region ISerializable implementations
    /// <summary>
    /// Only the raw list is kept here; its items may not be fully built yet, so they are added in
    /// OnDeserialization.
    /// </summary>
    protected PaintStateCollection(SerializationInfo aInfo,StreamingContext aContext)
    {
      _StreamedInnerList = (System.Collections.ArrayList)aInfo.GetValue("_StreamedInnerList",typeof(System.Collections.ArrayList));
    }
    void ISerializable.GetObjectData(SerializationInfo aInfo,StreamingContext aContext)
    {
      aInfo.AddValue("_StreamedInnerList",InnerList);
    }
    void IDeserializationCallback.OnDeserialization(object aSender)
    {
      // Each item passes through Add again, so a stream holding one state twice throws; the
      // temporary list is then released.
      foreach(PaintState aPaintState in _StreamedInnerList)
      {
        Add(aPaintState);
      }
      _StreamedInnerList = null;
    }
    #endregion
  }
}
