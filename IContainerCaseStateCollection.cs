/*
 * Exposes a read-only ContainerCaseStateCollection through a States property to implementers.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IContainerCaseStateCollection
	{
		ContainerCaseStateCollection States {get;}
	}
}
