/*
 * A control that draws a single line in its color from the top-left to the bottom-right corner of
 * its own bounds rectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using UITestingFramework;

namespace melriNo
{
  public class LineIndicator :Control
  {
    private Rectangle _Bounds;
    private System.Drawing.Color _Color;
    private VisibleProperty _VisibleProperty;

    public LineIndicator()
    {
      _Bounds = new Rectangle(0,0,0,0);
      _VisibleProperty = new VisibleProperty();
      // The visibility property works on this control's State, and the Visible property reads and
      // writes through it.
      _VisibleProperty.ControlState = State;
    }
    protected override Bounds GetBounds()
    {
      return _Bounds;
    }
    public override void Copy(Control aSource)
    {
      base.Copy(aSource);
      // The source must be a LineIndicator or this cast throws; beyond the base copy, only the
      // color is copied.
      LineIndicator aSourceLineIndicator = (LineIndicator)aSource;
      _Color = aSourceLineIndicator._Color;
    }
    public override void Paint(Graphics aGraphics)
    {
      // A new pen is made on every paint and released after it.
      using(System.Drawing.Pen aPen = new System.Drawing.Pen(_Color))
      {
        aGraphics.DrawLine(aPen,_Bounds.TopLeft,_Bounds.BottomRight);
      }
    }
    public new Rectangle Bounds
    {
      get
      {
        return _Bounds;
      }
      set
      {
        // Copies into the existing rectangle, so the object that GetBounds returns keeps its
        // identity.
        _Bounds.Copy(value);
      }
    }
    public System.Drawing.Color Color
    {
      get
      {
        return _Color;
      }
      set
      {
        _Color = value;
      }
    }
    public bool Visible
    {
      get
      {
        return _VisibleProperty.Visible;
      }
      set
      {
        _VisibleProperty.Visible = value;
      }
    }
  }
}
