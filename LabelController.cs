/*
 * Turns the label's change notifications into runs of small bot objects. Hook subscribes once, at
 * construction, to the bounds cycle and to each property's event. Property changes go through
 * GoBotGo, which creates the bot for that change by type, runs it and clears the slot. Bounds
 * changes come in two parts: the Before handler picks a bot from which parts of the delta are
 * nonzero and lets it erase the label, and the After handler finishes that same bot, matched by
 * type, to re-layout and repaint. The one _ActiveBot slot makes sure a change raised while a bot
 * is running starts no second bot.
 */
using System;
using System.Windows.Forms;

namespace melriNo
{
  public class LabelController
  {
    private Label _Label;
    /// <summary>
    /// Non-null while a bot runs, or between a Before and an After bounds event. Every handler
    /// checks it to stop re-entry.
    /// </summary>
    private LabelBot _ActiveBot;

    public LabelController(Label aLabel)
    {
      _Label = aLabel;
      Hook();
    }

    private void Hook()
    {
      // Bounds is reached through IRectangleCycle to get at the cycle that raises the before and
      // after events.
      RectangleCycle aRectangleCycle = ((IRectangleCycle)_Label.Bounds).RectangleCycle;
      aRectangleCycle.BeforeLocationChanged += new RectangleBeforeLocationChangedDelegate(BeforeLocationChangedHandler);
      aRectangleCycle.BeforeSizeChanged += new RectangleBeforeSizeChangedDelegate(BeforeSizeChangedHandler);
      aRectangleCycle.AfterLocationChanged += new RectangleAfterLocationChangedDelegate(AfterLocationChangedHandler);
      aRectangleCycle.AfterSizeChanged += new RectangleAfterSizeChangedDelegate(AfterSizeChangedHandler);

      ControlState aControlState = ((IControlState)_Label).State;
      // The State indexer returns a base ControlProperty. AutoSize is cast so its own typed events
      // can be hooked, while the other properties use the shared AfterChanged event.
      AutoSizeProperty aAutoSizeProperty = (AutoSizeProperty)aControlState[typeof(AutoSizeProperty)];
      aAutoSizeProperty.AutoSize.AutoHeightChanged += new AutoSizeAutoHeightChangedDelegate(AutoHeightChangedHandler);
      aAutoSizeProperty.AutoSize.AutoWidthChanged += new AutoSizeAutoWidthChangedDelegate(AutoWidthChangedHandler);
      aAutoSizeProperty.AutoSize.MinimumHeightChanged += new AutoSizeMinimumHeightChangedDelegate(MinimumHeightChangedHandler);
      aAutoSizeProperty.AutoSize.MinimumWidthChanged += new AutoSizeMinimumWidthChangedDelegate(MinimumWidthChangedHandler);
      aControlState[typeof(BorderProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(BorderChangedHandler);
      aControlState[typeof(EnabledProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(EnabledChangedHandler);
      aControlState[typeof(FontProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(FontChangedHandler);
      aControlState[typeof(LineCountProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(LineCountChangedHandler);
      aControlState[typeof(LeadingProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(LeadingChangedHandler);
      aControlState[typeof(MarginsProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(MarginsChangedHandler);
      aControlState[typeof(TextProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(TextChangedHandler);
      aControlState[typeof(TextJustifierProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(TextJustifierChangedHandler);
      aControlState[typeof(TextWrapProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(TextWrapChangedHandler);
      aControlState[typeof(VisibleProperty)].AfterChanged += new ControlPropertyAfterChangedDelegate(VisibleChangedHandler);
    }

    private void GoBotGo(Type aBotType)
    {
      // Guards re-entry. For example, LabelTextBot's UpdateSizeFromText sets Bounds.Size, and that
      // fires BeforeSizeChanged while the text bot is still active. The size handler then creates
      // nothing, the After handler matches no size bot, and the text bot's own EndRefresh repaints
      // the label.
      if (_ActiveBot == null)
      {
        // The type must be a LabelBot with a parameterless constructor. Otherwise CreateInstance
        // or the cast throws.
        _ActiveBot = (LabelBot)Activator.CreateInstance(aBotType);
        _ActiveBot.Run(_Label);
        _ActiveBot = null;
      }
    }

    private void BeforeLocationChangedHandler(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta)
    {
      // A move with a zero delta starts no bot, so the matching After handler finds no location
      // bot and does nothing.
      if (_ActiveBot == null && !aDelta.IsEmpty)
      {
        LabelLocationBot aBot = new LabelLocationBot();
        _ActiveBot = aBot;
        aBot.BeforeLocationChanged(_Label, aRectangle, aNewLocation, aOldLocation, aDelta);
      }
    }

    private void AfterLocationChangedHandler(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta)
    {
      if (_ActiveBot is LabelLocationBot)
      {
        LabelLocationBot aBot = (LabelLocationBot)_ActiveBot;
        aBot.AfterLocationChanged(_Label, aRectangle, aNewLocation, aOldLocation, aDelta);
        _ActiveBot = null;
      }
    }

    private void BeforeSizeChangedHandler(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta)
    {
      if (_ActiveBot == null)
      {
        // Which parts of the delta changed picks the bot. A change from 100x100 to 120x80 uses
        // LabelSizeBot, 100x100 to 120x100 uses LabelWidthBot, and 100x100 to 100x80 uses
        // LabelHeightBot. A zero delta starts none.
        if (aDelta.Width != 0 && aDelta.Height != 0)
        {
          LabelSizeBot aBot = new LabelSizeBot();
          _ActiveBot = aBot;
          aBot.BeforeSizeChanged(_Label, aRectangle, aNewSize, aOldSize, aDelta);
        }
        else if (aDelta.Width != 0)
        {
          LabelWidthBot aBot = new LabelWidthBot();
          _ActiveBot = aBot;
          aBot.BeforeWidthChanged(_Label, aRectangle, aNewSize.Width, aOldSize.Width, aDelta.Width);
        }
        else if (aDelta.Height != 0)
        {
          LabelHeightBot aBot = new LabelHeightBot();
          _ActiveBot = aBot;
          aBot.BeforeHeightChanged(_Label, aRectangle, aNewSize.Height, aOldSize.Height, aDelta.Height);
        }
      }
    }

    private void AfterSizeChangedHandler(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta)
    {
      // Finishes only the bot started in the Before handler. If that handler was skipped because
      // another bot was busy or nothing changed, no branch matches.
      if (_ActiveBot is LabelSizeBot)
      {
        LabelSizeBot aBot = (LabelSizeBot)_ActiveBot;
        aBot.AfterSizeChanged(_Label, aRectangle, aNewSize, aOldSize, aDelta);
        _ActiveBot = null;
      }
      else if (_ActiveBot is LabelWidthBot)
      {
        LabelWidthBot aBot = (LabelWidthBot)_ActiveBot;
        aBot.AfterWidthChanged(_Label, aRectangle, aNewSize.Width, aOldSize.Width, aDelta.Width);
        _ActiveBot = null;
      }
      else if (_ActiveBot is LabelHeightBot)
      {
        LabelHeightBot aBot = (LabelHeightBot)_ActiveBot;
        aBot.AfterHeightChanged(_Label, aRectangle, aNewSize.Height, aOldSize.Height, aDelta.Height);
        _ActiveBot = null;
      }
    }

    private void AutoHeightChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
    {
      GoBotGo(typeof(LabelAutoHeightBot));
    }

    private void AutoWidthChangedHandler(AutoSize aAutoSize, bool aNewValue, bool aOldValue)
    {
      GoBotGo(typeof(LabelAutoWidthBot));
    }

    private void BorderChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelBorderBot));
    }

    /// <summary>
    /// The minimum-size bots have empty Go bodies, so this creates and drops a bot that changes
    /// nothing.
    /// </summary>
    private void MinimumHeightChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
    {
      GoBotGo(typeof(LabelMinimumHeightBot));
    }

    private void MinimumWidthChangedHandler(AutoSize aAutoSize, int aNewValue, int aOldValue)
    {
      GoBotGo(typeof(LabelMinimumWidthBot));
    }

    private void FontChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelFontBot));
    }

    private void LineCountChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelLineCountBot));
    }

    private void LeadingChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelLeadingBot));
    }

    private void MarginsChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelMarginsBot));
    }

    private void TextChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelTextBot));
    }

    private void TextJustifierChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelTextJustifierBot));
    }

    private void TextWrapChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelTextWrapBot));
    }

    /// <summary>
    /// The enabled and visible bots only erase and repaint the label. They do no wrapping or
    /// resizing.
    /// </summary>
    private void EnabledChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelEnabledBot));
    }

    private void VisibleChangedHandler(ControlProperty aControlProperty)
    {
      GoBotGo(typeof(LabelVisibleBot));
    }
  }
}
