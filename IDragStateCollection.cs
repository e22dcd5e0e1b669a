/*
 * Exposes a read-only DragStateCollection through a States property to implementers.
 */
namespace melriNo
{
	public interface IDragStateCollection
	{
		DragStateCollection States {get;}
	}
}
