/*
 * Makes a StonePad a drop target for move drags. A drag counts as over the pad when the dragged
 * bounds and the pad's bounds intersect, and entering or leaving toggles the pad's hot border.
 */
namespace melriNo
{
	/// <summary>
	/// Summary description for MoveDropSite.
	/// </summary>
	public class MoveDropSite : DropSite
	{
		#region Private Members

		private StonePad _StonePad;

		#endregion

		#region Constructors and Destructors

		public MoveDropSite( StonePad aStonePad ) : base( aStonePad )
		{
			_StonePad = aStonePad;
		}

		#endregion

		#region Public Methods

		public override bool IsCompatible( DragBot aDragBot )
		{
			Bounds padBounds = _StonePad.Bounds;
			// The drag bot must implement IBounds, as MoveDragBot does. During a drag this is the
			// clone's bounds, e.g. a 100-pixel clone at (215, 215) reaches 315 and overlaps a pad
			// starting at 310.
			Bounds dragBounds = ( ( IBounds ) aDragBot ).Bounds;

			return padBounds.Intersects( dragBounds );
		}

        public override void Enter( DragBot aDragBot )
        {
            _StonePad.Hot = true;

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _StonePad
                );

            ControlSystem.PaintDeck.DragBlaster.Refresh
                (
                _StonePad.Bounds
                );
        }

        public override void Leave( DragBot aDragBot )
        {
            _StonePad.Hot = false;

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _StonePad
                );


            ControlSystem.PaintDeck.DragBlaster.Refresh
                (
                _StonePad.Bounds
                );
        }

        public override void Land( DragBot aDragBot )
        {
            // Unlike Enter and Leave, landing repaints only the pad and does not refresh the drag
            // layer.
            _StonePad.Hot = false;

            ControlSystem.PaintDeck.ControlBlaster.Paint
                (
                _StonePad
                );
        }

		#endregion
	}
}
