/*
 * Base case for move-drag tests with a single 100-pixel stone and optional guide lines, on its own
 * 492x465 form. Setup builds a ControlSystem, hands the form blaster's Offscreen to the DragState,
 * then creates the stone and registers a MoveDragBot for it; no drop site is registered. Derived
 * cases call CreateVerticalLine or CreateHorizontalLine and inspect Line, Stone and DragBot.
 * TearDown closes the form and clears the references.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for TweakMoveDragCase.
	/// </summary>
	[IsAncestor]
	public class TweakMoveDragCase : Case
	{
		#region Private Members

		private Form _Form;
		private ControlSystem _ControlSystem;
		private Stone _Stone;
		private LineIndicator _Line;
		private MoveDragBot _DragBot;

		#endregion

		#region Protected Methods

		protected override void Setup()
		{
			_Form = new Form();
			_Form.StartPosition = FormStartPosition.Manual;
			_Form.Location = System.Drawing.Point.Empty;
			_Form.ClientSize = new System.Drawing.Size(492, 465);
			_Form.Text = "" + Number + "." + Name + " - Testing Framework [Test Form]";

			_ControlSystem = new ControlSystem();
			_ControlSystem.Form = _Form;
			((DragState)GetState()).Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
			TestObject = _ControlSystem.ControlOverlay;

			// CreateStone needs _ControlSystem, so it runs after the control system is built.
			CreateStone();

			_Form.Show();
			ControlSystem.PaintDeck.FormBlaster.Paint();
		}

		protected override void TearDown()
		{
			if ( _Form != null )
			{
				_Form.Close();
			}
			
			_Line = null;
			_Stone = null;
			_ControlSystem = null;
			_Form = null;
		}

		protected void CreateVerticalLine()
		{
            _Line = new LineIndicator();
            _Line.Color = Color.Black;
            // x = 60 passes through the stone's centre, 10 + 100 / 2. Each call replaces _Line and
            // leaves any earlier line on the overlay.
            _Line.Bounds.TopLeft = new Point( 60, 0 );
            _Line.Bounds.Height = Form.ClientSize.Height;
            _Line.Parent = ControlSystem.ControlOverlay;

            ControlSystem.PaintDeck.FormBlaster.Paint();
		}

		protected void CreateHorizontalLine()
		{
            _Line = new LineIndicator();
            _Line.Color = Color.Black;
            // y = 60 is the stone's vertical centre; the width is the form's client width, 492.
            _Line.Bounds.TopLeft = new Point( 0, 60 );
            _Line.Bounds.Width = Form.ClientSize.Width;
            _Line.Parent = ControlSystem.ControlOverlay;

            ControlSystem.PaintDeck.FormBlaster.Paint();
		}

        private void CreateStone()
        {
            _Stone = new Stone();
            _Stone.Bounds.Left = 10;
            _Stone.Bounds.Top = 10;
            _Stone.Bounds.Width = 100;
            _Stone.Bounds.Height = 100;
            _Stone.FillColor = Color.FromArgb(64, Color.Blue);
            _Stone.HotFillColor = Color.FromArgb(128, Color.Blue);
            _ControlSystem.ControlOverlay.Children.Add(_Stone);

            // Stone is read through its property, so _Stone must be set above.
            _DragBot = new MoveDragBot(Stone);
            ControlSystem.DragManifest.AddDragBot(_DragBot);

            // Refreshes the WinForms form rather than calling FormBlaster.Paint; Setup paints
            // through the blaster after Show.
            this.Form.Refresh();
        }

        #endregion

        #region Protected Properties

        protected ControlSystem ControlSystem
        {
            get
            {
                return _ControlSystem;
            }
        }

        protected Form Form
        {
            get
            {
                return _Form;
            }
        }

        protected Stone Stone
        {
            get
            {
                return _Stone;
            }
        }

        protected LineIndicator Line
        {
            get
            {
                return _Line;
            }
        }

        protected MoveDragBot DragBot
        {
            get
            {
                return _DragBot;
            }
        }

        /// <summary>
        /// Setup casts GetState to DragState, which relies on this type.
        /// </summary>
        public override Type StateType
        {
            get
            {
                return typeof(DragState);
            }
        }

        #endregion
    }
}
