/*
 * Reads sixteen pixel colors from an offscreen bitmap at fixed points of a control's form-clipped
 * bounds: the four corners, the points one and two pixels in from each corner, and the midpoint of
 * each edge. The fixed order lets two samples be compared index by index, as
 * ColorCollectionMatchStick does.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;

namespace melriNo
{
  [Serializable]
  public class RectangleColorSample:ISerializable,UITestingFramework.IColorCollection
  {
    UITestingFramework.ColorCollection _Colors;

    public RectangleColorSample(Control aControl,System.Drawing.Bitmap aOffscreen)
    {
      // The control's Bounds must be a Rectangle, or this throws before sampling, even though the
      // points themselves come from CalculatedBounds.FormClipped.
      if(!(((IBounds)aControl).Bounds is Rectangle))
      {
        throw new Exception(GetType().FullName + string.Format(".RectangleColorSample(): {0}.Bounds is not a {1}",aControl.GetType().Name,typeof(Rectangle).Name));
      }

      _Colors = new UITestingFramework.ColorCollection();

      Rectangle bounds = aControl.CalculatedBounds.FormClipped;
      // Bounds with a negative left or top, or a zero width or height, leave the collection empty.
      if(bounds.Left >= 0 && bounds.Top >= 0 && bounds.Width > 0 && bounds.Height > 0)
      {
        int left = bounds.Left;
        int top = bounds.Top;
        // Right and Bottom are treated as one past the last pixel; with Left 10 and Right 30,
        // right is 29 and the far corners use column 29.
        int right = bounds.Right -1;
        int bottom = bounds.Bottom -1;
        // width and height are one less than the box size, so midpoints land at left +
        // (Width-1)/2; for Width 20 that is left + 9.
        int height = bounds.Height - 1;
        int width = bounds.Width - 1;

        System.Drawing.Color color;

        // 1-pixel corners
        color = aOffscreen.GetPixel(left,top);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right,top);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right,bottom);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(left,bottom);
        _Colors.Add(color);

        // 2-pixel corners
        color = aOffscreen.GetPixel(left +1,top +1);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right -1,top +1);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right -1,bottom -1);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(left +1,bottom -1);
        _Colors.Add(color);

        // 3-pixel corners
        color = aOffscreen.GetPixel(left +2,top +2);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right -2,top +2);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right -2,bottom -2);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(left +2,bottom -2);
        _Colors.Add(color);

        // mid-lines
        color = aOffscreen.GetPixel(left + width/2,top);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(left,top + height/2);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(left + width/2,bottom);
        _Colors.Add(color);
        color = aOffscreen.GetPixel(right,top + height/2);
        _Colors.Add(color);
      }
    }
    public UITestingFramework.ColorCollection Colors
    {
      get
      {
        return _Colors;
      }
    }
    UITestingFramework.ColorCollection UITestingFramework.IColorCollection.Colors
    {
      get
      {
        return _Colors;
      }
    }

    #region ISerializable implementation
    protected RectangleColorSample(SerializationInfo aInfo,StreamingContext aContext)
    {
      _Colors = (UITestingFramework.ColorCollection)aInfo.GetValue("_Colors",typeof(UITestingFramework.ColorCollection));
    }
    public void GetObjectData(SerializationInfo aInfo,StreamingContext aContext)
    {
      aInfo.AddValue("_Colors",_Colors);
    }
    #endregion
  }
}
