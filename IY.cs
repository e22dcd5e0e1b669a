/*
 * Exposes a read-only integer Y property for implementing types to report.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IY
	{
		int Y {get;}
	}
}
