/*
 * Exposes a read-only PaintStateCollection through a States property to implementers.
 */
namespace melriNo
{
	public interface IPaintStateCollection
	{
		PaintStateCollection States {get;}
	}
}
