/*
 * Base case for move-drag tests on its own 492x465 form. It builds a ControlSystem, shares the
 * form blaster's Offscreen with the DragState, and places a red-bordered StonePad and a blue
 * Stone, each registered with the drag manifest. Setup must create the control system before the
 * pad and stone, since both creators add to its ControlOverlay and DragManifest. TearDown closes
 * the form and clears every reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for MoveDragCase.
	/// </summary>
	[IsAncestor]
	public class MoveDragCase : Case
	{
		#region Private Members

		private Form _Form;
		private ControlSystem _ControlSystem;
		private Stone _Stone;
		private StonePad _StonePad;

		#endregion

		#region Protected Methods

		protected override void Setup()
		{
			_Form = new Form();
			// A manual start position makes the form honour Location (0, 0) instead of a
			// system-chosen place.
			_Form.StartPosition = FormStartPosition.Manual;
			_Form.Location = System.Drawing.Point.Empty;
			_Form.ClientSize = new System.Drawing.Size(492, 465);
			_Form.Text = "" + Number + "." + Name + " - Testing Framework [Test Form]";

			_ControlSystem = new ControlSystem();
			_ControlSystem.Form = _Form;
			((DragState)GetState()).Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
			TestObject = _ControlSystem.ControlOverlay;

			CreateStonePad();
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

			_Stone = null;
			_StonePad = null;
			_ControlSystem = null;
			_Form = null;
		}

		protected void CreateStone()
		{
			_Stone = new Stone();
			_Stone.Bounds.Left = 10;
			_Stone.Bounds.Top = 10;
			_Stone.Bounds.Width = 100;
			_Stone.Bounds.Height = 100;
			_Stone.FillColor = Color.FromArgb( 64, Color.Blue );
			_Stone.HotFillColor = Color.FromArgb( 128, Color.Blue );
			_ControlSystem.ControlOverlay.Children.Add( _Stone );

			// The Stone property is read here, so _Stone has to be assigned above first.
			ControlSystem.DragManifest.AddDragBot( new MoveDragBot( Stone ) );

			ControlSystem.PaintDeck.FormBlaster.Paint();
		}

		protected void CreateStonePad()
		{
			_StonePad = new StonePad();
			_StonePad.Bounds.Left = 310;
			_StonePad.Bounds.Top = 310;
			// The pad is 102 pixels, one more than the stone on each side, matching the one-pixel
			// offset MoveDragBot.Land applies.
			_StonePad.Bounds.Width = 102;
			_StonePad.Bounds.Height = 102;
			_StonePad.BorderColor = Color.FromArgb( 64, Color.Red );
			_StonePad.HotBorderColor = Color.FromArgb( 128, Color.Red );
			_ControlSystem.ControlOverlay.Children.Add( _StonePad );

			ControlSystem.DragManifest.AddDropSite( new MoveDropSite( StonePad ) );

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

		protected StonePad StonePad
		{
			get
			{
				return _StonePad;
			}
		}

		/// <summary>
		/// Setup casts GetState to DragState, which relies on this type.
		/// </summary>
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
