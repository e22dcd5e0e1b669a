/*
 * Static helpers build the pieces of a factory-drag scene on a ControlSystem's ControlOverlay: a
 * small blue stone registered with a FactoryDragBot, a FactoryDropSite that wraps the overlay, and
 * black guide lines. Each creator that adds something visible ends with a FormBlaster.Paint call.
 * The ControlSystem therefore needs its Form and PaintDeck in place first, and the line creators
 * also read Form.ClientSize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// Summary description for FactoryDragFactory.
	/// </summary>
	public sealed class FactoryDragFactory
	{
		#region Constructors and Destructors

		/// <summary>
		/// Private so no instance can be made; every member is static.
		/// </summary>
		private FactoryDragFactory()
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
            stone.Bounds.Width = 20;
            stone.Bounds.Height = 20;
            stone.FillColor = Color.FromArgb( 64, Color.Blue );
            stone.HotFillColor = Color.FromArgb( 128, Color.Blue );

			// The stone joins the overlay before its drag bot is registered and before the paint
			// below runs.
			aControlSystem.ControlOverlay.Children.Add( stone );

            FactoryDragBot dragBot = new FactoryDragBot( stone );
            aControlSystem.DragManifest.AddDragBot( dragBot );

            aControlSystem.PaintDeck.FormBlaster.Paint();

			return stone;
		}

		public static void CreateDropSite( ControlSystem aControlSystem )
		{
			// The drop site wraps the whole ControlOverlay rather than a separate control. Nothing
			// visible is added, so no paint follows.
			FactoryDropSite dropSite = new FactoryDropSite( aControlSystem.ControlOverlay );
			aControlSystem.DragManifest.AddDropSite( dropSite );
		}

		public static LineIndicator CreateVerticalLine( ControlSystem aControlSystem )
		{
            LineIndicator line = new LineIndicator();
            line.Color = Color.Black;
            line.Bounds.TopLeft = new Point( 18, 0 );
            // For the 492x465 client area the cases set, this is 465, so the line spans the full
            // height.
            line.Bounds.Height = aControlSystem.Form.ClientSize.Height;
            line.Parent = aControlSystem.ControlOverlay;

			aControlSystem.PaintDeck.FormBlaster.Paint();

			return line;
		}

		public static LineIndicator CreateHorizontalLine( ControlSystem aControlSystem )
		{
			LineIndicator line = new LineIndicator();
			line.Color = Color.Black;
			line.Bounds.TopLeft = new Point( 0, 18 );
			line.Bounds.Width = aControlSystem.Form.ClientSize.Width;
			line.Parent = aControlSystem.ControlOverlay;
        
			aControlSystem.PaintDeck.FormBlaster.Paint();

			return line;
		}

		#endregion
	}
}
