/*
 * Exposes nested XPButtonCaseState children, which XPButtonCaseStateCollectionMatchStick compares
 * between two objects.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IXPButtonCaseStateCollection
	{
		XPButtonCaseStateCollection States {get;}
	}
}
