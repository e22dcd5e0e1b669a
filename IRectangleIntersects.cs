/*
 * Exposes a read-only boolean Intersects flag for implementing types to report.
 */
namespace melriNo
{
	public interface IRectangleIntersects
	{
		bool Intersects {get;}
	}
}
