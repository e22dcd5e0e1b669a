/*
 * Extends LabelCase with two labels on the control overlay, one lime and one dark green, stacked
 * one above the other, and exposes them to derived cases. Setup lets the base build the control
 * system first and then creates the labels. TearDown drops them before the base tears down.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Summary description for KerningCase.
	/// </summary>
	public class KerningCase : LabelCase
	{
		#region Private Members

		private Label _Label1;
		private Label _Label2;

		#endregion

		#region Private Methods

		private void CreateLabels()
		{
			_Label1 = new Label();
			_Label1.Parent = this.ControlSystem.ControlOverlay;
			_Label1.TextColor = Color.Lime;
			_Label1.Bounds.Location = new Point(10, 10);
			_Label1.Bounds.Width = 300;
			_Label1.Bounds.Height = 36;

			_Label2 = new Label();
			_Label2.Parent = this.ControlSystem.ControlOverlay;
			_Label2.TextColor = Color.DarkGreen;
            // Placed 8 pixels below Label1's bottom edge; with top 10 and height 36, that edge is
            // at 46, so Label2 starts at y 54.
            _Label2.Bounds.Location = new Point(10, _Label1.Bounds.Bottom + 8);
			_Label2.Bounds.Width = 300;
			_Label2.Bounds.Height = 36;

			_Label1.StringFormat = new StringFormat();
		}

		#endregion               

		#region Protected Methods

		protected override void Setup()
		{
			base.Setup();

			CreateLabels();
		}

		protected override void TearDown()
		{
			_Label1 = null;
			_Label2 = null;

			base.TearDown();
		}

		#endregion

		#region Public Properties

		public Label Label1
		{
			get
			{
				return _Label1;
			}
		}

		public Label Label2
		{
			get
			{
				return _Label2;
			}
		}

		#endregion        
	}
}
