/*
 * Test case that shows a form at the screen origin with a fixed client size and attaches a
 * ControlSystem to it. It hands that system's offscreen bitmap to the PaintState and makes the
 * control overlay the test object. Teardown closes the form and drops both references.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using UITestingFramework;

namespace melriNo
{
  [IsAncestor]
  public class PaintCase :Case
  {
    System.Windows.Forms.Form _Form;
    ControlSystem _ControlSystem;

    protected override void Setup()
    {
      _Form = new System.Windows.Forms.Form();
      _Form.StartPosition = FormStartPosition.Manual;
      _Form.Location = System.Drawing.Point.Empty;
      _Form.ClientSize = new System.Drawing.Size(492,465);

      _ControlSystem = new ControlSystem();
      _ControlSystem.Form = _Form;
      ((PaintState)GetState()).Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;

      TestObject = _ControlSystem.ControlOverlay;
      _Form.Show();
    }
    protected override void TearDown()
    {
      if(_Form != null)
      {
        _Form.Close();
      }
      _ControlSystem = null;
      _Form = null;
    }
    protected System.Windows.Forms.Form Form
    {
      get
      {
        return _Form;
      }
    }
    public override Type StateType
    {
      get
      {
        return typeof(PaintState);
      }
    }
  }
}
