/*
 * Shows a text label whose settings live in property objects attached to the control's State. Its
 * bounds rest on a RectangleCycle. The LabelController built at the end of the constructor finds
 * those properties by type and subscribes to their change events and to the cycle's location and
 * size events, so later changes re-wrap, resize and repaint the label. The constructor also
 * derives the leading from the default font, uses it as a uniform margin, shrinks the inner text
 * area by it and seeds the text model with width and line spacing. The colors and StringFormat are
 * plain fields with no change events, and LabelPainter reads them when it paints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
  public class Label : Control, IInnerBounds
  {
    /// <summary>
    /// Created last in the constructor, after every property is attached to State, because it looks
    /// properties up by type when it hooks their events.
    /// </summary>
    private LabelController _Controller;
    private Rectangle _Bounds;
    /// <summary>
    /// The event source the controller hooks, through IRectangleCycle, to learn about location and
    /// size changes of _Bounds.
    /// </summary>
    private RectangleCycle _BoundsCycle;
    /// <summary>
    /// The rectangle where text is drawn, relative to the label. Bots rewrite this same instance in
    /// place through IInnerBounds, and the painter clips and translates to it.
    /// </summary>
    private Rectangle _InnerBounds;

    /// <summary>
    /// Holds the wrapped lines and their statistics. Bots wrap into it and read LineSpacing and
    /// MaximumLineWidth from it, and the painter draws it.
    /// </summary>
    private PlainText.TextModel _TextModel;
    private AutoSizeProperty _AutoSizeProperty;
    private BorderProperty _BorderProperty;
    private EnabledProperty _EnabledProperty;
    private FontProperty _FontProperty;
    private HotProperty _HotProperty;
    private LineCountProperty _LineCountProperty;
    private LeadingProperty _LeadingProperty;
    private MarginsProperty _MarginsProperty;
    private TextProperty _TextProperty;
    private TextJustifierProperty _TextJustifierProperty;
    private TextWrapProperty _TextWrapProperty;
    private VisibleProperty _VisibleProperty;

    private Color _FillColor;
    private Color _HotFillColor;
    private Color _TextColor;
    private Color _HotTextColor;

    private StringFormat _StringFormat;

    public Label()
    {
      _TextModel = new PlainText.TextModel();

      _TextColor = Color.Black;
      _HotTextColor = Color.Black;

      // Use the default size.
      _BoundsCycle = new RectangleCycle();
      _Bounds = new Rectangle(_BoundsCycle);
      _Bounds.Size = new Size(100, 100);

      // Start with the default inner bounds, which is the same size as the outer bounds.
      _InnerBounds = new Rectangle();
      _InnerBounds.Size = _Bounds.Size;

      // Choose the default property values.
      _TextProperty = new TextProperty();
      // Each property is tied to this control's State, which lets the controller fetch it with
      // State[typeof(...)]. All of them must be attached before the controller is constructed.
      _TextProperty.ControlState = this.State;
      _AutoSizeProperty = new AutoSizeProperty();
      _AutoSizeProperty.ControlState = this.State;
      _BorderProperty = new BorderProperty();
      _BorderProperty.ControlState = this.State;
      _TextJustifierProperty = new TextJustifierProperty();
      _TextJustifierProperty.ControlState = this.State;
      _TextWrapProperty = new TextWrapProperty();
      _TextWrapProperty.ControlState = this.State;
      _MarginsProperty = new MarginsProperty();
      _MarginsProperty.ControlState = this.State;
      _EnabledProperty = new EnabledProperty();
      _EnabledProperty.ControlState = this.State;
      _FontProperty = new FontProperty();
      _FontProperty.ControlState = this.State;
      _HotProperty = new HotProperty();
      _HotProperty.ControlState = this.State;
      _LineCountProperty = new LineCountProperty();
      _LineCountProperty.ControlState = this.State;
      _LeadingProperty = new LeadingProperty();
      _LeadingProperty.ControlState = this.State;
      _VisibleProperty = new VisibleProperty();
      _VisibleProperty.ControlState = this.State;

      // Runs before the controller exists, so this change starts no bot and no re-layout happens
      // here.
      _AutoSizeProperty.AutoSize.On();

      // Calculate Leading, Margins and InnerBounds based on the default size and font.
      PlainText.FontMetric aFontMetric = PlainText.FontMetrics.GetFontMetric(_FontProperty.Font);
      // The gap between lines is the font's own height minus the measured glyph height. For
      // example, a Font.Height of 15 and a FontHeight of 13 give a leading of 2 and a line spacing
      // of 15.
      _LeadingProperty.Leading = _FontProperty.Font.Height - aFontMetric.FontHeight; // For default width and font size.
      int aPaddingAmount = _LeadingProperty.Leading;
      _MarginsProperty.Margins.Left = aPaddingAmount;
      _MarginsProperty.Margins.Top = aPaddingAmount;
      _MarginsProperty.Margins.Right = aPaddingAmount;
      _MarginsProperty.Margins.Bottom = aPaddingAmount;
      _InnerBounds.Deflate(aPaddingAmount, aPaddingAmount);
      int aLineSpacing = aFontMetric.FontHeight + _LeadingProperty.Leading;
      // Seeds the model with the inner width and line spacing before any text is wrapped. Bots
      // later rely on LineSpacing when they compute heights.
      _TextModel.SetStatistics(_InnerBounds.Width, 0, aPaddingAmount, aPaddingAmount, aLineSpacing);

      // Finally, setup the controller.
      _Controller = new LabelController(this);
    }

    /// <summary>
    /// Hands the base control the same cycle-backed rectangle that the controller watches, so
    /// bounds changes made through either path raise the same events.
    /// </summary>
    protected override Bounds GetBounds()
    {
      return _Bounds;
    }

    /// <summary>
    /// The fill color used when Hot is false. Setting it raises no event and starts no repaint.
    /// </summary>
    public Color FillColor
    {
      get
      {
        return _FillColor;
      }
      set
      {
        _FillColor = value;
      }
    }

    public Color HotFillColor
    {
      get
      {
        return _HotFillColor;
      }
      set
      {
        _HotFillColor = value;
      }
    }

    public Color TextColor
    {
      get
      {
        return _TextColor;
      }
      set
      {
        _TextColor = value;
      }
    }

    public Color HotTextColor
    {
      get
      {
        return _HotTextColor;
      }
      set
      {
        _HotTextColor = value;
      }
    }

    /// <summary>
    /// When set, the painter draws the raw Text with this format instead of the wrapped TextModel
    /// lines. The label then ignores wrapping and justification when it paints.
    /// </summary>
    public StringFormat StringFormat
    {
      get
      {
        return _StringFormat;
      }
      set
      {
        _StringFormat = value;
      }
    }

    // ##########
    // Properties
    // ##########

    public AutoSize AutoSize
    {
      get
      {
        return _AutoSizeProperty.AutoSize;
      }
      set
      {
        _AutoSizeProperty.AutoSize = value;
      }
    }

    public Border Border
    {
      get
      {
        return _BorderProperty.Border;
      }
      set
      {
        _BorderProperty.Border = value;
      }
    }

    /// <summary>
    /// Returns the live rectangle, not a copy. Setting its Size, Width or Height fires the cycle
    /// events the controller reacts to.
    /// </summary>
    public Rectangle Bounds
    {
      get
      {
        return _Bounds;
      }
    }

    public Font Font
    {
      get
      {
        return _FontProperty.Font;
      }
      set
      {
        _FontProperty.Font = value;
      }
    }

    public bool Hot
    {
      get
      {
        return _HotProperty.Hot;
      }
      set
      {
        _HotProperty.Hot = value;
      }
    }

    /// <summary>
    /// Setting this starts LabelLineCountBot, which sets the height to fit this many lines whatever
    /// the text holds.
    /// </summary>
    public int LineCount
    {
      get
      {
        return _LineCountProperty.LineCount;
      }
      set
      {
        _LineCountProperty.LineCount = value;
      }
    }

    public int Leading
    {
      get
      {
        return _LeadingProperty.Leading;
      }
      set
      {
        _LeadingProperty.Leading = value;
      }
    }

    public Margins Margins
    {
      get
      {
        return _MarginsProperty.Margins;
      }
      set
      {
        _MarginsProperty.Margins = value;
      }
    }

    /// <summary>
    /// Setting this raises the property's AfterChanged event, which starts LabelTextBot to re-wrap
    /// the text and resize the label.
    /// </summary>
    public string Text
    {
      get
      {
        return _TextProperty.Text;
      }
      set
      {
        _TextProperty.Text = value;
      }
    }

    public TextJustifier Justifier
    {
      get
      {
        return _TextJustifierProperty.Justifier;
      }
      set
      {
        _TextJustifierProperty.Justifier = value;
      }
    }

    public PlainText.TextModel TextModel
    {
      get
      {
        return _TextModel;
      }
    }

    public TextWrap TextWrap
    {
      get
      {
        return _TextWrapProperty.TextWrap;
      }
      set
      {
        _TextWrapProperty.TextWrap = value;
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

    /// <summary>
    /// Read-only access to the internal bounds, which is
    /// the rectangle in context where the text is drawn.
    /// </summary>
    Rectangle IInnerBounds.InnerBounds
    {
      // Returns the shared instance, so the changes UpdateInnerBounds makes to it are what the
      // painter sees.
      get
      {
        return _InnerBounds;
      }
    }
  }
}
