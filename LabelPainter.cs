/*
 * Paints a Label in three calls. Prepare works out the border, fill and text rectangles and picks
 * brushes from the Hot state. Paint draws the border, the fill, then the text, clipped to and
 * translated into the inner bounds. Cleanup drops every reference. Paint uses only what Prepare
 * stored, so Prepare must run first on each paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
  public class LabelPainter : Painter
  {
    private Label _Label;

    private Rectangle _InnerBounds;
    private Rectangle _BorderRectangle;
    private Rectangle _FillRectangle;
    private Brush _FillBrush;
    private Brush _TextBrush;

    public override void Prepare(Graphics aGraphics, Control aControl)
    {
      _Label = (Label)aControl;

      _InnerBounds = ((IInnerBounds)_Label).InnerBounds;
      // Built in the label's own coordinates, with its origin at 0,0 and the size of the bounds.
      _BorderRectangle = new Rectangle(0, 0, _Label.Bounds.Width, _Label.Bounds.Height);
      _FillRectangle = new Rectangle(_BorderRectangle);
      // Inset by the border thickness so the fill sits inside the border.
      _FillRectangle.Deflate(_Label.Border.Thickness, _Label.Border.Thickness);
      // The hot color pair replaces both fill and text colors while Hot is set.
      if (_Label.Hot)
      {
        _FillBrush = new SolidBrush(_Label.HotFillColor);
        _TextBrush = new SolidBrush(_Label.HotTextColor);
      }
      else
      {
        _FillBrush = new SolidBrush(_Label.FillColor);
        _TextBrush = new SolidBrush(_Label.TextColor);
      }
    }

    public override void Paint(Graphics aGraphics, Control aControl)
    {
      _Label.Border.Paint(aGraphics, _BorderRectangle);
      aGraphics.FillRectangle(_FillBrush, _FillRectangle);

      // The clip and transform apply only to the text. Restore afterwards hands back the earlier
      // state to whatever paints next.
      aGraphics.Save();
      aGraphics.Clip = _InnerBounds;
      // Shifts the origin to the inner bounds corner, so the text draws at coordinates relative to
      // the text area.
      aGraphics.TranslateTransform(_InnerBounds.Location);

      // With no StringFormat, the wrapped and justified TextModel lines are drawn. Otherwise the
      // raw Text is drawn at the origin with that format.
      if (_Label.StringFormat == null)
      {
        aGraphics.DrawString(_Label.TextModel, _Label.Font, _TextBrush);
      }
      else
      {
        aGraphics.WindowsGraphics.DrawString(_Label.Text, _Label.Font, _TextBrush, 0F, 0F, _Label.StringFormat);
      }

      aGraphics.Restore();
    }

    public override void Cleanup(Graphics aGraphics, Control aControl)
    {
      // Releases the label and brushes taken in Prepare, so the properties below read null until
      // the next Prepare.
      _Label = null;
      _InnerBounds = null;
      _BorderRectangle = null;
      _FillRectangle = null;
      _FillBrush = null;
      _TextBrush = null;
    }

    public Label Label
    {
      get
      {
        return _Label;
      }
    }

    public Rectangle BorderRectangle
    {
      get
      {
        return _BorderRectangle;
      }
    }

    public Rectangle FillRectangle
    {
      get
      {
        return _FillRectangle;
      }
    }

    public Brush FillBrush
    {
      get
      {
        return _FillBrush;
      }
    }

    public Brush TextBrush
    {
      get
      {
        return _TextBrush;
      }
    }

    public Rectangle InnerBounds
    {
      get
      {
        return _InnerBounds;
      }
    }
  }
}
