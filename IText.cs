/*
 * Exposes a read-only Text string for implementing types to report.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IText
	{
		string Text {get;}
	}
}
