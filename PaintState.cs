/*
 * Snapshots a control for paint comparison: its type name, pixel colors sampled from a shared
 * offscreen bitmap, and its bounds edges and size. ExtractTestValues fills these from TestObject,
 * and when the object is a ControlOverlay it builds a child PaintState for each child, recursing
 * through nested overlays. Match sticks read the snapshot through explicit interfaces, and
 * serialization writes every field except the bitmap.
 */
using System;
using System.Runtime.Serialization;
using UITestingFramework;

namespace melriNo
{
  [Serializable]
  public class PaintState :CaseState,ISerializable,IColorCollection,ILeft,ITop,IRight,IBottom,IWidth,IHeight,IPaintStateCollection
  {
    #region Declarations
    /// <summary>
    /// PaintCase.Setup sets this on the root state before extraction, and child states receive the
    /// same bitmap.
    /// </summary>
    private System.Drawing.Bitmap _Offscreen;

    // children
    private RectangleColorSample _ColorSample;
    /// <summary>
    /// Stay zero when the control's bounds are not a Rectangle.
    /// </summary>
    private int _Left,_Top,_Right,_Bottom,_Width,_Height;
    private PaintStateCollection _States;

    // self
    private string _ControlType;
    #endregion
    #region Constructors
    public PaintState()
    {
      _States = new PaintStateCollection();
    }
    #endregion
    #region Initialization
    public override void ExtractTestValues()
    {
      // TestObject must be a Control, or this cast throws.
      Control control = (Control)TestObject;

      _ControlType = control.GetType().Name;

      // Colors are read from Offscreen, which must already hold the rendered form.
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

      // Clearing lets repeated extraction rebuild the child list rather than grow it.
      _States.Clear();

      // Only ControlOverlay children are walked; other controls end up with no child states.
      if(control is ControlOverlay)
      {
        ControlOverlay controlOverlay = (ControlOverlay)control;
        foreach(Control aControl in ((IChildren)controlOverlay).Children.Controls)
        {
          PaintState aPaintState = new PaintState();
          // Each child shares the bitmap and must get it before its own extraction samples colors.
          aPaintState.Offscreen = _Offscreen;
          aPaintState.TestObject = aControl;
          aPaintState.ExtractTestValues();
          _States.Add(aPaintState);
        }
      }
    }
    /// <summary>
    /// Reads back the nine fields that GetObjectData writes, using the same keys; Offscreen stays
    /// null.
    /// </summary>
    protected PaintState(SerializationInfo aInfo,StreamingContext aContext)
    {
      _ColorSample = (RectangleColorSample)aInfo.GetValue("_ColorSample",typeof(RectangleColorSample));
      _States = (PaintStateCollection)aInfo.GetValue("_States",typeof(PaintStateCollection));
      _ControlType = (string)aInfo.GetValue("_ControlType",typeof(string));
      _Left = (int)aInfo.GetValue("_Left",typeof(int));
      _Top = (int)aInfo.GetValue("_Top",typeof(int));
      _Right = (int)aInfo.GetValue("_Right",typeof(int));
      _Bottom = (int)aInfo.GetValue("_Bottom",typeof(int));
      _Width = (int)aInfo.GetValue("_Width",typeof(int));
      _Height = (int)aInfo.GetValue("_Height",typeof(int));
    }
    public override void GetObjectData(SerializationInfo aInfo,StreamingContext aContext)
    {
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

    #region IColorCollection
    /// <summary>
    /// An empty collection stands in when nothing was sampled, so comparisons see a count of zero
    /// rather than null.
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
    #region IPaintStateCollection
    PaintStateCollection IPaintStateCollection.States
    {
      get
      {
        return _States;
      }
    }
    #endregion
  }
}
