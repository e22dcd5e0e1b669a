/*
 * Exposes a read-only PlayerStateCollection through a States property to implementers.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IPlayerStateCollection
	{
		PlayerStateCollection States {get;}
	}
}
