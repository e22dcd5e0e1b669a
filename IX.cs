/*
 * Exposes a read-only integer X property for implementing types to report.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IX
	{
		int X {get;}
	}
}
