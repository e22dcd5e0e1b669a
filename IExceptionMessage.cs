/*
 * Exposes a read-only ExceptionMessage string for implementing types to report.
 */
using UITestingFramework;

namespace melriNo
{
	public interface IExceptionMessage
	{
		string ExceptionMessage {get;}
	}
}
