/*
 * Exposes a read-only LabelCaseStateCollection through a States property to implementers.
 */
using UITestingFramework;

namespace melriNo
{
	public interface ILabelCaseStateCollection
	{
		LabelCaseStateCollection States {get;}
	}
}
