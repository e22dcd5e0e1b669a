using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Certain implementations of ControlSystem include a method called Factory(),
	/// whereby the control system will put a copy of a single instance into the drag
	/// manifest.  The user (programmer) can move this control as much as he wants, but
	/// when he lands it, a copy of that control will be left behind, and the original
	/// drops back into the factory.  This case tests this basic functionality.
	/// </summary>
	[IsAncestor]
	public class FactoryDragCase : Case
	{
		#region Fields
		private Form _Form;
		private ControlSystem _ControlSystem;
		private Stone _Stone;
		#endregion
		
		#region Setup
		protected override void Setup()
		{
			#region Set up form
			// This case creates its own form instead of the shared test form, and closes it in
			// TearDown.
			_Form = new Form();
			_Form.StartPosition = FormStartPosition.Manual;
			_Form.Location = System.Drawing.Point.Empty;
			_Form.ClientSize = new System.Drawing.Size(492, 465);
			_Form.Text = Number + "." + Name + " - Testing Framework [Test Form]";
			#endregion
			#region Set up control system
			_ControlSystem = new ControlSystem();
			_ControlSystem.Form = _Form;
			#endregion
			#region Set up overlay ("server window")
			DragState tState;
			
			tState = (DragState)GetState();
			
			// The bitmap must be set before extraction, because pixel samples are read from it.
			tState.Offscreen = _ControlSystem.PaintDeck.FormBlaster.Offscreen;
			
			TestObject = _ControlSystem.ControlOverlay;
			#endregion
			#region Set up stone
			_Stone = new Stone();
			// Fixed bounds of 20x20 at (8,8) keep snapshots stable from run to run.
			_Stone.Bounds.Left = 8;
			_Stone.Bounds.Top = 8;
			_Stone.Bounds.Width = 20;
			_Stone.Bounds.Height = 20;
			_Stone.FillColor = Color.FromArgb(64, Color.Blue);
			_Stone.HotFillColor = Color.FromArgb(128, Color.Blue);
			((IChildren)_ControlSystem.ControlOverlay).Children.Add(_Stone);
			#endregion
			#region Set up drag bot and drop site
			// The bot receives the original stone, and each drag then works on a fresh clone of
			// it.
			ControlSystem.DragManifest.AddDragBot(new FactoryDragBot(Stone));
			ControlSystem.DragManifest.AddDropSite(new FactoryDropSite(ControlSystem.ControlOverlay));
			#endregion
			
			#region Set up form
			// The form is shown before the first paint so that the offscreen bitmap holds rendered
			// content.
			_Form.Show();
			ControlSystem.PaintDeck.FormBlaster.Paint();
			#endregion
		}
		
		protected override void TearDown()
		{
			if (_Form != null) _Form.Close();
			_ControlSystem = null;
			_Form = null;
		}
		#endregion

		#region Accessors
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
		#endregion
		
		#region StateType
		public override System.Type StateType
		{
			get
			{
				return typeof(DragState);
			}
		}
		#endregion
	}
}
