/*
 * Base case for factory-drag tests on its own 492x465 form. Setup builds a ControlSystem, shares
 * the form blaster's Offscreen with the DragState, and adds a 20-pixel stone at (8, 8). It
 * registers a FactoryDragBot for the stone and a FactoryDropSite that wraps the whole
 * ControlOverlay. Setup does not call the guide-line creators; derived cases call them and read
 * the result through Line, and DragBot exposes the registered bot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for TweakFactoryDragCase.
	/// </summary>
	[IsAncestor]
	public class TweakFactoryDragCase : Case
	{
		#region Private Members

		private Form _Form;
		private ControlSystem _ControlSystem;
		private Stone _Stone;
		private LineIndicator _Line;
		private FactoryDragBot _DragBot;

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

			_Stone = new Stone();
			// With left 8 and width 20, the stone's centre is at 18, where both guide lines are
			// drawn.
			_Stone.Bounds.Left = 8;
			_Stone.Bounds.Top = 8;
			_Stone.Bounds.Width = 20;
			_Stone.Bounds.Height = 20;
			_Stone.FillColor = Color.FromArgb( 64, Color.Blue );
			_Stone.HotFillColor = Color.FromArgb( 128, Color.Blue );
			_ControlSystem.ControlOverlay.Children.Add( _Stone );

			_DragBot = new FactoryDragBot( Stone );
			ControlSystem.DragManifest.AddDragBot( _DragBot );
			// The drop site wraps the ControlOverlay itself, so the whole surface is the target.
			ControlSystem.DragManifest.AddDropSite( new FactoryDropSite( ControlSystem.ControlOverlay ) );

			_Form.Show();
			ControlSystem.PaintDeck.FormBlaster.Paint();
		}

		protected override void TearDown()
		{
			if ( _Form != null )
			{
				// Close runs only if Setup got as far as creating the form.
				_Form.Close();
			}

			_ControlSystem = null;
			_Form = null;
		}

		protected void CreateVerticalLine()
		{
            // Each call replaces _Line; an earlier line stays parented to the overlay, but Line
            // returns only the newest.
            _Line = new LineIndicator();
            _Line.Color = Color.Black;
            _Line.Bounds.TopLeft = new Point( 18, 0 );
            // Reads the form's client height, 465, so Setup must have run first.
            _Line.Bounds.Height = Form.ClientSize.Height;
            _Line.Parent = ControlSystem.ControlOverlay;

            ControlSystem.PaintDeck.FormBlaster.Paint();
		}

		protected void CreateHorizontalLine()
		{
            _Line = new LineIndicator();
            _Line.Color = Color.Black;
            _Line.Bounds.TopLeft = new Point( 0, 18 );
            _Line.Bounds.Width = Form.ClientSize.Width;
            _Line.Parent = ControlSystem.ControlOverlay;
        
            ControlSystem.PaintDeck.FormBlaster.Paint();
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

		protected FactoryDragBot DragBot
		{
			get
			{
				return _DragBot;
			}
		}

		public override Type StateType
		{
			get
			{
				return typeof( DragState );
			}
		}

		#endregion
	}
}
