using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
  /// <summary>
  /// Classes that update the internal state of a label.
  /// I call them bots because each care one small aspect of the label,
  /// such as width, height, autoheight/autowidth, etc.
  /// </summary>
  public abstract class LabelBot
  {
    /// <summary>
    /// Set by Run before Go, so every protected helper below reads the label passed to the latest
    /// Run.
    /// </summary>
    private Label _Label;
    /// <summary>
    /// Stays null when the label has no control system; the refresh helpers then skip erase and
    /// repaint.
    /// </summary>
    private ControlSystem _ControlSystem;

    /// <summary>
    /// Each subclass reacts to one kind of change. When Go runs, Label and the control system have
    /// already been captured by Run.
    /// </summary>
    protected abstract void Go(Label aLabel);

    /// <summary>
    /// Width left for text once margins and border are taken off. For example, bounds 100, margins
    /// 3 and 3, border 1 gives 100 - 6 - 2 = 92. A null border counts as zero thickness here.
    /// </summary>
    private int CalculateInnerWidth()
    {
      int retval = _Label.Bounds.Width;
      retval -= _Label.Margins.Left + _Label.Margins.Right;
      if (_Label.Border != null)
      {
        retval -= _Label.Border.Thickness * 2;
      }
      return retval;
    }

    /// <summary>
    /// Break the text into lines.
    /// </summary>
    protected void WrapText()
    {
      // Only the fixed-width wrapper takes the inner width. With auto width the lines are not
      // bounded, and the label is later widened to fit the longest line.
      int aInnerWidth = CalculateInnerWidth();
      PlainText.TextWrapper aWrapper;
      if (_Label.AutoSize.Width)
      {
        aWrapper = new PlainText.TextWrapper(_Label.Text, _Label.Font, _Label.Leading);
      }
      else
      {
        aWrapper = new PlainText.TextWrapper(_Label.Text, _Label.Font, aInnerWidth, _Label.TextWrap, _Label.Leading);
      }
      // Wrap writes its result into the label's text model. Line widths and the line count read
      // later come from this step, so it must run before any size update.
      aWrapper.Wrap(_Label.TextModel);
    }

    /// <summary>
    /// Adjust the _InnerBounds based on new values
    /// for the label's bounds, margins, and border.
    /// </summary>
    protected void UpdateInnerBounds()
    {
      Rectangle aRectangle = ((IInnerBounds)_Label).InnerBounds;
      aRectangle.Left = _Label.Margins.Left;
      aRectangle.Top = _Label.Margins.Top;
      aRectangle.Width = _Label.Bounds.Width;
      aRectangle.Height = _Label.Bounds.Height;
      aRectangle.Width -= _Label.Margins.Left + _Label.Margins.Right;
      aRectangle.Height -= _Label.Margins.Top + _Label.Margins.Bottom;
      // The margins give the first offset and the border adds a second one. The border is taken
      // off both sides of the width and the height.
      aRectangle.Location.Offset(_Label.Border.Thickness, _Label.Border.Thickness);
      aRectangle.Width -= _Label.Border.Thickness * 2;
      aRectangle.Height -= _Label.Border.Thickness * 2;
    }

    /// <summary>
    /// Hide the label.
    /// </summary>
    protected void StartRefresh()
    {
      if (_ControlSystem != null)
      {
        // Cache mode brackets the erase and the later paint. Each StartRefresh must be paired with
        // an EndRefresh.
        _ControlSystem.PaintDeck.StartCacheMode();
        _ControlSystem.PaintDeck.ControlBlaster.Erase(this.Label);
      }
    }

    /// <summary>
    /// Show the label.
    /// </summary>
    protected void EndRefresh()
    {
      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.ControlBlaster.Paint(this.Label);
        // Closes the cache mode opened in StartRefresh, after the label has been painted at its
        // new state.
        _ControlSystem.PaintDeck.EndCacheMode();
      }
    }

    /// <summary>
    /// Change both width and height of the label and update
    /// our inner bounds.
    /// </summary>
    protected void UpdateSizeFromText()
    {
      // Outer size is built up from the text outward: text, then margins, then border. For
      // example, line spacing 16 with 3 lines gives 48. Dropping the trailing leading of 2 gives
      // 46, then margins 3 and 3 give 52, then border 1 gives 54.
      int aWidth = _Label.TextModel.MaximumLineWidth;
      int aHeight = _Label.TextModel.LineSpacing * _Label.TextModel.Lines.Count;
      // The last line has no gap below it, so one leading is removed. An empty model stays at 0
      // instead of going negative.
      if (aHeight > 0) aHeight -= _Label.Leading;

      aWidth += _Label.Margins.Left + _Label.Margins.Right;
      aHeight += _Label.Margins.Top + _Label.Margins.Bottom;

      aWidth += _Label.Border.Thickness * 2;
      aHeight += _Label.Border.Thickness * 2;
      // Setting Bounds fires the size events. The controller ignores them while this bot is
      // active, so no second bot starts.
      _Label.Bounds.Size = new Size(aWidth, aHeight);
      UpdateInnerBounds();
    }

    /// <summary>
    /// Change just the width of the label and update our inner bounds.
    /// </summary>
    protected void UpdateWidthFromText()
    {
      int aWidth = _Label.TextModel.MaximumLineWidth;

      aWidth += _Label.Margins.Left + _Label.Margins.Right;

      aWidth += _Label.Border.Thickness * 2;
      _Label.Bounds.Width = aWidth;
      UpdateInnerBounds();
    }

    /// <summary>
    /// Change just the height of the label and update our inner bounds.
    /// </summary>
    protected void UpdateHeightFromText()
    {
      int aHeight = _Label.TextModel.LineSpacing * _Label.TextModel.Lines.Count;
      if (aHeight > 0) aHeight -= _Label.Leading;

      aHeight += _Label.Margins.Top + _Label.Margins.Bottom;

      aHeight += _Label.Border.Thickness * 2;
      _Label.Bounds.Height = aHeight;
      UpdateInnerBounds();
    }

    /// <summary>
    /// Captures the label and its control system before Go. The Before/After bots call this late,
    /// only to gain access to the helpers.
    /// </summary>
    public void Run(Label aLabel)
    {
      _Label = aLabel;
      _ControlSystem = aLabel.ControlSystem;
      Go(aLabel);
    }

    public Label Label
    {
      get
      {
        return _Label;
      }
    }
  }

  /// <summary>
  /// The AutoSize.AutoHeight property has changed, or
  /// the text may have changed, and the label's height
  /// may need to be recalculated.
  /// </summary>
  public class LabelAutoHeightBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      // Both axes are resized together when both are automatic, so only one bounds change is
      // raised. A label with neither axis automatic keeps its size.
      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      // Justifying is skipped with auto width, because the label is then exactly as wide as its
      // widest line. A left justifier is skipped because wrapped lines already start on the left.
      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The AutoSize.AutoWidth property has changed, or
  /// the text may have changed, and the label's width
  /// may need to be recalculated.
  /// </summary>
  public class LabelAutoWidthBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The border for the label has changed.
  /// </summary>
  public class LabelBorderBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The Enabled property has changed.
  /// </summary>
  public class LabelEnabledBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();
      EndRefresh();
    }
  }

  /// <summary>
  /// The Font property has changed.
  /// </summary>
  public class LabelFontBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The Bounds has changed, and the Height property
  /// has changed to a different value.
  /// </summary>
  public class LabelHeightBot : LabelBot
  {
    private ControlSystem _ControlSystem;

    /// <summary>
    /// Does nothing itself. The work is split across the Before and After handlers around the
    /// bounds change.
    /// </summary>
    protected override void Go(Label aLabel)
    {
    }

    public void BeforeHeightChanged(Label aLabel, Rectangle aBounds, int aNewHeight, int aOldHeight, int aDelta)
    {
      // Kept from Before to After so that the paint and the end of cache mode match the erase done
      // here.
      _ControlSystem = aLabel.ControlSystem;
      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.StartCacheMode();
        _ControlSystem.PaintDeck.ControlBlaster.Erase(aLabel);
      }
    }

    public void AfterHeightChanged(Label aLabel, Rectangle aBounds, int aNewHeight, int aOldHeight, int aDelta)
    {
      // Run only captures the label; Go is empty. It lets UpdateInnerBounds see the new height.
      Run(aLabel);

      UpdateInnerBounds();

      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.ControlBlaster.Paint(aLabel);
        _ControlSystem.PaintDeck.EndCacheMode();
        // Cleared so the next height change fetches the control system again.
        _ControlSystem = null;
      }
    }
  }

  /// <summary>
  /// The Leading property has changed value.
  /// </summary>
  public class LabelLeadingBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The LineCount property has changed, and the Height
  /// will have to also change to accomodate the property change.
  /// </summary>
  public class LabelLineCountBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      // Height comes from the requested LineCount, not from the lines in the text model. For
      // example, spacing 16 with 4 lines gives 64, minus leading 2 gives 62, and then margins and
      // border are added as in UpdateHeightFromText.
      int aHeight = this.Label.TextModel.LineSpacing * this.Label.LineCount;
      if (aHeight > 0) aHeight -= this.Label.Leading;
      aHeight += this.Label.Margins.Top + this.Label.Margins.Bottom;
      aHeight += this.Label.Border.Thickness * 2;
      this.Label.Bounds.Height = aHeight;

      EndRefresh();
    }
  }

  public class LabelLocationBot : LabelBot
  {
    private ControlSystem _ControlSystem;

    protected override void Go(Label aLabel)
    {
    }

    public void BeforeLocationChanged(Label aLabel, Rectangle aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
    {
      _ControlSystem = aLabel.ControlSystem;
      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.StartCacheMode();
        _ControlSystem.PaintDeck.ControlBlaster.Erase(aLabel);
      }
    }

    public void AfterLocationChanged(Label aLabel, Rectangle aBounds, Point aNewLocation, Point aOldLocation, Point aDelta)
    {
      // Only binds the label. Moving does not change the layout, so the label is just erased and
      // repainted.
      Run(aLabel);

      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.ControlBlaster.Paint(aLabel);
        _ControlSystem.PaintDeck.EndCacheMode();
        _ControlSystem = null;
      }
    }
  }

  /// <summary>
  /// The Margins property has changed.
  /// </summary>
  public class LabelMarginsBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The AutoSize.MinimumHeight property has changed.
  /// </summary>
  public class LabelMinimumHeightBot : LabelBot
  {
    /// <summary>
    /// Does nothing, so a minimum height change has no effect on the label.
    /// </summary>
    protected override void Go(Label aLabel)
    {
    }
  }

  /// <summary>
  /// The AutoSize.MinimumWidth property has changed.
  /// </summary>
  public class LabelMinimumWidthBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
    }
  }

  /// <summary>
  /// Bounds Size property has changed.
  /// </summary>
  public class LabelSizeBot : LabelBot
  {
    private ControlSystem _ControlSystem;

    protected override void Go(Label aLabel)
    {
    }

    public void BeforeSizeChanged(Label aLabel, Rectangle aBounds, Size aNewSize, Size aOldSize, Size aDelta)
    {
      _ControlSystem = aLabel.ControlSystem;
      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.StartCacheMode();
        _ControlSystem.PaintDeck.ControlBlaster.Erase(aLabel);
      }
    }

    public void AfterSizeChanged(Label aLabel, Rectangle aBounds, Size aNewSize, Size aOldSize, Size aDelta)
    {
      Run(aLabel);
      // A new width changes where lines break, so the text is wrapped again before the inner
      // bounds and the justification.
      WrapText();
      UpdateInnerBounds();

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.ControlBlaster.Paint(aLabel);
        _ControlSystem.PaintDeck.EndCacheMode();
        _ControlSystem = null;
      }
    }
  }

  /// <summary>
  /// The Text property has changed value.
  /// </summary>
  public class LabelTextBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The Justifier property has changed value.
  /// </summary>
  public class LabelTextJustifierBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      // With auto width there is nothing to justify, so nothing is refreshed either.
      if (!aLabel.AutoSize.Width)
      {
        StartRefresh();
        aLabel.Justifier.Justify(aLabel.TextModel);
        EndRefresh();
      }
    }
  }

  /// <summary>
  /// The TextWrap property has changed value.
  /// </summary>
  public class LabelTextWrapBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();

      WrapText();

      if (aLabel.AutoSize.Width && aLabel.AutoSize.Height)
      {
        UpdateSizeFromText();
      }
      else if (aLabel.AutoSize.Width)
      {
        UpdateWidthFromText();
      }
      else if (aLabel.AutoSize.Height)
      {
        UpdateHeightFromText();
      }

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      EndRefresh();
    }
  }

  /// <summary>
  /// The Visible property has changed.
  /// </summary>
  public class LabelVisibleBot : LabelBot
  {
    protected override void Go(Label aLabel)
    {
      StartRefresh();
      EndRefresh();
    }
  }

  /// <summary>
  /// The Bounds has changed, and the Width property
  /// has changed to a different value.
  /// </summary>
  public class LabelWidthBot : LabelBot
  {
    private ControlSystem _ControlSystem;

    protected override void Go(Label aLabel)
    {
    }

    public void BeforeWidthChanged(Label aLabel, Rectangle aBounds, int aNewWidth, int aOldWidth, int aDelta)
    {
      _ControlSystem = aLabel.ControlSystem;
      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.StartCacheMode();
        _ControlSystem.PaintDeck.ControlBlaster.Erase(aLabel);
      }
    }

    public void AfterWidthChanged(Label aLabel, Rectangle aBounds, int aNewWidth, int aOldWidth, int aDelta)
    {
      // Run binds the label so the helpers work. The bounds already hold the new width when this
      // runs.
      Run(aLabel);
      WrapText();
      UpdateInnerBounds();

      if (!aLabel.AutoSize.Width)
      {
        if (!(aLabel.Justifier is LeftJustifier))
        {
          aLabel.Justifier.Justify(aLabel.TextModel);
        }
      }

      if (_ControlSystem != null)
      {
        _ControlSystem.PaintDeck.ControlBlaster.Paint(aLabel);
        _ControlSystem.PaintDeck.EndCacheMode();
        _ControlSystem = null;
      }
    }
  }
}
