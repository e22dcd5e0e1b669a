using System.Windows.Forms;

namespace melriNo
{
	public class FactoryDropSite : DropSite
	{
		#region Fields
		private ControlOverlay _ControlOverlay;
		#endregion
		
		public FactoryDropSite(ControlOverlay aControlOverlay) : base(aControlOverlay)
		{
			_ControlOverlay = aControlOverlay;
		}
		
		/// <summary>
		/// A drop is accepted whenever the dragged clone overlaps the overlay's bounds at all.
		/// </summary>
		public override bool IsCompatible(DragBot aDragBot)
		{
			bool tCompatible;
			
			tCompatible = false;
			
			/*
			 * If any part of the control overlayed over me
			 * overlaps any part of the drag bot overlayed over
			 * me, then I am compatible.
			 */
			Bounds tControlOverlayBounds;
			Bounds tDragBotBounds;
			
			tControlOverlayBounds = _ControlOverlay.Bounds;
			// Uses the bot's IBounds, which is the current clone's bounds.
			tDragBotBounds = ((IBounds)aDragBot).Bounds;
			
			tCompatible = tControlOverlayBounds.Intersects(tDragBotBounds);

			return tCompatible;
		}
	}
}
