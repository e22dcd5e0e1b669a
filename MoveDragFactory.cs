/*
 * Static builders for the move-drag scene, matching what MoveDragCase creates: a 100-pixel blue
 * stone with a MoveDragBot, a 102-pixel red-bordered StonePad with a MoveDropSite, and black guide
 * lines. Each builder adds its object to the ControlSystem's overlay, registers any drag role with
 * the DragManifest, and ends with FormBlaster.Paint. It then returns the object to the caller.
 */
using System.Drawing;

namespace melriNo
{
	/// <summary>
	/// Summary description for MoveDragFactory.
	/// </summary>
	public sealed class MoveDragFactory
	{
		#region Constructors and Destructors

		/// <summary>
		/// Private so no instance can be made; every member is static.
		/// </summary>
		private MoveDragFactory()
		{
			// static-like class we don't need a constructor
		}

		#endregion

		#region Public Methods

		public static Stone CreateStone( ControlSystem aControlSystem )
		{
            Stone stone = new Stone();
            stone.Bounds.Left = 10;
            stone.Bounds.Top = 10;
            stone.Bounds.Width = 100;
            stone.Bounds.Height = 100;
            stone.FillColor = Color.FromArgb( 64, Color.Blue );
            stone.HotFillColor = Color.FromArgb( 128, Color.Blue );

			aControlSystem.ControlOverlay.Children.Add( stone );

            MoveDragBot dragBot = new MoveDragBot( stone );
            aControlSystem.DragManifest.AddDragBot( dragBot );

            aControlSystem.PaintDeck.FormBlaster.Paint();

			return stone;
		}

		public static StonePad CreateStonePad( ControlSystem aControlSystem )
		{
			StonePad stonePad = new StonePad();
			stonePad.Bounds.Left = 310;
			stonePad.Bounds.Top = 310;
			stonePad.Bounds.Width = 102;
			stonePad.Bounds.Height = 102;
            stonePad.BorderColor = Color.FromArgb(64, Color.Red);
            stonePad.HotBorderColor = Color.FromArgb(128, Color.Red);

            aControlSystem.ControlOverlay.Children.Add( stonePad );

            MoveDropSite dropSite = new MoveDropSite( stonePad );
			aControlSystem.DragManifest.AddDropSite( dropSite );

			aControlSystem.PaintDeck.FormBlaster.Paint();

			return stonePad;
		}

		public static LineIndicator CreateVerticalLine( ControlSystem aControlSystem )
		{
            LineIndicator line = new LineIndicator();
            line.Color = Color.Black;
            // x = 60 runs through the stone's horizontal centre, 10 + 100 / 2 = 60. The height
            // comes from the form's client area, so Form must already be set.
            line.Bounds.TopLeft = new Point( 60, 0 );
            line.Bounds.Height = aControlSystem.Form.ClientSize.Height;
            line.Parent = aControlSystem.ControlOverlay;
        
            aControlSystem.PaintDeck.FormBlaster.Paint();

			return line;
		}

		public static LineIndicator CreateHorizontalLine( ControlSystem aControlSystem )
		{
            LineIndicator line = new LineIndicator();
            line.Color = Color.Black;
            // y = 60 likewise passes through the stone's vertical centre.
            line.Bounds.TopLeft = new Point( 0, 60 );
            line.Bounds.Width = aControlSystem.Form.ClientSize.Width;
            line.Parent = aControlSystem.ControlOverlay;
        
            aControlSystem.PaintDeck.FormBlaster.Paint();

			return line;
		}

		#endregion
	}
}
