/*
 * Exposes a read-only integer Height; XPButtonCaseState returns its recorded height.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IHeight
	{
		int Height {get;}
	}
}
