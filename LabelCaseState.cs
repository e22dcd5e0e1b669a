/*
 * Snapshots a control tree for comparison: each LabelCaseState keeps the control's type name,
 * pixel colors sampled from an offscreen bitmap, and its bounds edges and size. ExtractTestValues
 * fills these from TestObject and recurses into the children, giving each child state the same
 * bitmap, so Offscreen must be set first. Match sticks read the snapshot through explicit
 * interfaces, and LabelCaseStateCollection keeps the child states in order without duplicates.
 */
using System;
using System.Runtime.Serialization;
using UITestingFramework;

namespace melriNo
{
  #region LabelCaseState
  [Serializable]
  public class LabelCaseState :CaseState,ISerializable,IColorCollection,ILeft,ITop,IRight,IBottom,IWidth,IHeight,ILabelCaseStateCollection,ICaseEventLogEntryCollection
  {
    #region Declarations
    /// <summary>
    /// Not written by GetObjectData, so a deserialized state has no bitmap.
    /// </summary>
    private System.Drawing.Bitmap _Offscreen;

    // children
    private RectangleColorSample _ColorSample;
    /// <summary>
    /// Stay zero unless TestObject is a Control whose bounds are a Rectangle.
    /// </summary>
    private int _Left,_Top,_Right,_Bottom,_Width,_Height;
    private LabelCaseStateCollection _States;

    // self
    private string _ControlType;
    private CaseEventLog _EventLog;
    #endregion
    #region Constructors
    public LabelCaseState()
    {
      _States = new LabelCaseStateCollection();
      _EventLog = new CaseEventLog();
    }
    #endregion
    #region Initialization
    /// <summary>
    /// Clearing the test object also clears it on each child state, so the tree stops holding
    /// controls; a non-null object leaves the children untouched.
    /// </summary>
    protected override void AfterSetTestObject()
    {
      if(TestObject == null)
      {
        foreach(LabelCaseState anLabelCaseState in _States)
        {
          anLabelCaseState.TestObject = null;
        }
      }
    }
    public override void ExtractTestValues()
    {
      // A null TestObject throws here.
      _ControlType = TestObject.GetType().Name;

      if(TestObject is Control)
      {
        Control control = (Control)TestObject;
        // RectangleColorSample reads pixels from Offscreen, so the bitmap must already hold the
        // rendered form.
        _ColorSample = new RectangleColorSample(control,_Offscreen);
        if(((IBounds)control).Bounds is Rectangle)
        {
          Rectangle bounds = (Rectangle)((IBounds)control).Bounds;
          _Left = bounds.Left;
          _Top = bounds.Top;
          _Right = bounds.Right;
          _Bottom = bounds.Bottom;
          _Width = bounds.Width;
          _Height = bounds.Height;
        }
      }

      // Clearing first lets repeated extraction rebuild the children rather than append to them.
      _States.Clear();

      if(TestObject is IChildren)
      {
        // Each child control gets a fresh state that is bound to it and extracted at once, so the
        // whole tree is walked depth first.
        foreach(Control aControl in ((IChildren)TestObject).Children.Controls)
        {
          LabelCaseState anLabelCaseState = new LabelCaseState();
          // Must come before extraction, which samples colors from this bitmap.
          anLabelCaseState.Offscreen = _Offscreen;
          anLabelCaseState.TestObject = aControl;
          anLabelCaseState.ExtractTestValues();
          _States.Add(anLabelCaseState);
        }
      }
    }
    /// <summary>
    /// Restores each field that GetObjectData writes, using the same keys; Offscreen is left null.
    /// </summary>
    protected LabelCaseState(SerializationInfo aInfo,StreamingContext aContext)
    {
      _EventLog = (CaseEventLog)aInfo.GetValue("_EventLog",typeof(CaseEventLog));
      _ColorSample = (RectangleColorSample)aInfo.GetValue("_ColorSample",typeof(RectangleColorSample));
      _States = (LabelCaseStateCollection)aInfo.GetValue("_States",typeof(LabelCaseStateCollection));
      _ControlType = (string)aInfo.GetValue("_ControlType",typeof(string));
      _Left = (int)aInfo.GetValue("_Left",typeof(int));
      _Top = (int)aInfo.GetValue("_Top",typeof(int));
      _Right = (int)aInfo.GetValue("_Right",typeof(int));
      _Bottom = (int)aInfo.GetValue("_Bottom",typeof(int));
      _Width = (int)aInfo.GetValue("_Width",typeof(int));
      _Height = (int)aInfo.GetValue("_Height",typeof(int));
    }
    /// <summary>
    /// Keys here must match the GetValue calls in the serialization constructor, so a new field
    /// needs both.
    /// </summary>
    public override void GetObjectData(SerializationInfo aInfo,StreamingContext aContext)
    {
      aInfo.AddValue("_EventLog",_EventLog);
      aInfo.AddValue("_ColorSample",_ColorSample);
      aInfo.AddValue("_States",_States);
      aInfo.AddValue("_ControlType",_ControlType);
      aInfo.AddValue("_Left",_Left);
      aInfo.AddValue("_Top",_Top);
      aInfo.AddValue("_Right",_Right);
      aInfo.AddValue("_Bottom",_Bottom);
      aInfo.AddValue("_Width",_Width);
      aInfo.AddValue("_Height",_Height);
    }
    #endregion

    public string ControlType
    {
      get
      {
        return _ControlType;
      }
    }
    public System.Drawing.Bitmap Offscreen
    {
      get
      {
        return _Offscreen;
      }
      set
      {
        _Offscreen = value;
      }
    }
    public CaseEventLog EventLog
    {
      get
      {
        return _EventLog;
      }
    }

    #region IColorCollection
    /// <summary>
    /// An empty collection stands in when nothing was sampled, so color matching sees a count of
    /// zero instead of null.
    /// </summary>
    ColorCollection IColorCollection.Colors
    {
      get
      {
        if(_ColorSample != null)
        {
          return _ColorSample.Colors;
        }
        else
        {
          return new ColorCollection();
        }
      }
    }
    #endregion
    #region ILeft, ITop, IWidth, IHeight, IRight, IBottom
    int ILeft.Left
    {
      get
      {
        return _Left;
      }
    }
    int ITop.Top
    {
      get
      {
        return _Top;
      }
    }
    int IWidth.Width
    {
      get
      {
        return _Width;
      }
    }
    int IHeight.Height
    {
      get
      {
        return _Height;
      }
    }
    int IRight.Right
    {
      get
      {
        return _Right;
      }
    }
    int IBottom.Bottom
    {
      get
      {
        return _Bottom;
      }
    }
    #endregion
    #region ILabelCaseStateCollection
    LabelCaseStateCollection ILabelCaseStateCollection.States
    {
      get
      {
        return _States;
      }
    }
    #endregion
    #region ICaseEventLogEntryCollection
    /// <summary>
    /// Entries come from the event log, which the serialization constructor restores from the
    /// stream.
    /// </summary>
    CaseEventLogEntryCollection ICaseEventLogEntryCollection.Entries
    {
      get
      {
        return _EventLog.Entries;
      }
    }
    #endregion
  }
  #endregion
  #region LabelCaseStateCollection
  /// <summary>
  /// Keeps child states in insertion order, which matters because matching pairs children by index;
  /// adding an item already present or removing an absent one throws.
  /// </summary>
  [Serializable]
  public class LabelCaseStateCollection :System.Collections.CollectionBase,ISerializable,IDeserializationCallback
  {
    private System.Collections.ArrayList _StreamedInnerList;

    public LabelCaseStateCollection()
    {
    }
    public void Add(LabelCaseState aLabelCaseState)
    {
      if(InnerList.Contains(aLabelCaseState))
      {
        throw new Exception(GetType().FullName + string.Format(".Add(): {0} already in collection.",aLabelCaseState.GetType().Name));
      }
      InnerList.Add(aLabelCaseState);
    }
    public void Remove(LabelCaseState aLabelCaseState)
    {
      if(!InnerList.Contains(aLabelCaseState))
      {
        throw new Exception(GetType().FullName + string.Format(".Remove(): {0} not in collection.",aLabelCaseState.GetType().Name));
      }
      InnerList.Remove(aLabelCaseState);
    }
    #region indexers
    public LabelCaseState this[int aIndex]
    {
      get
      {
        return (LabelCaseState)InnerList[aIndex];
      }
    }
    #endregion
    #region ISerializable implementations
    /// <summary>
    /// Only stores the streamed list; its items are added in OnDeserialization, after the formatter
    /// has finished building the graph.
    /// </summary>
    protected LabelCaseStateCollection(SerializationInfo aInfo,StreamingContext aContext)
    {
      _StreamedInnerList = (System.Collections.ArrayList)aInfo.GetValue("_StreamedInnerList",typeof(System.Collections.ArrayList));
    }
    void ISerializable.GetObjectData(SerializationInfo aInfo,StreamingContext aContext)
    {
      aInfo.AddValue("_StreamedInnerList",InnerList);
    }
    void IDeserializationCallback.OnDeserialization(object aSender)
    {
      // Items go back through Add, so a stream holding one state twice throws; the temporary list
      // is then released.
      foreach(LabelCaseState anLabelCaseState in _StreamedInnerList)
      {
        Add(anLabelCaseState);
      }
      _StreamedInnerList = null;
    }
    #endregion
  }
  #endregion
}
