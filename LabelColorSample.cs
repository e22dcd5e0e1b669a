/*
 * Reads sixteen pixel colors from an offscreen bitmap at fixed points of a control's bounds: the
 * four corners, the points one and two pixels in from each corner, and the midpoint of each edge.
 * The colors are kept in a fixed order so two samples can be compared index by index. It uses the
 * control's own Bounds rectangle and needs at least 3 by 3 pixels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;

namespace melriNo
{
  [Serializable]
  public class LabelColorSample:ISerializable,UITestingFramework.IColorCollection
  {
    UITestingFramework.ColorCollection _Colors;

    public LabelColorSample(Control aControl,System.Drawing.Bitmap aOffscreen)
    {
      // Bounds must be a Rectangle; any other kind throws before anything is sampled.
      if(!(((IBounds)aControl).Bounds is Rectangle))
      {
        throw new Exception(GetType().FullName + string.Format(".RectangleColorSample(): {0}.Bounds is not a {1}",aControl.GetType().Name,typeof(Rectangle).Name));
      }

      _Colors = new UITestingFramework.ColorCollection();

      Rectangle bounds = (Rectangle)((IBounds)aControl).Bounds;
      // Smaller bounds, or bounds with a negative left or top, leave the collection empty; 3 by 3
      // is the least size at which the points set in by two stay inside the box.
      if(bounds.Left >= 0 && bounds.Top >= 0 && bounds.Width >= 3 && bounds.Height >= 3)
      {
        int left = bounds.Left;
        int top = bounds.Top;
        // Right and Bottom are treated as one past the last pixel, hence the minus 1; if Right is
        // 30, right becomes 29 and the far corners use column 29.
        int right = bounds.Right -1;
        int bottom = bounds.Bottom -1;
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
    protected LabelColorSample(SerializationInfo aInfo,StreamingContext aContext)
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
