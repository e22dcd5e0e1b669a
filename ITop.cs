/*
 * Exposes a read-only integer Top; XPButtonCaseState returns its recorded top edge.
 */
namespace melriNo
{
	public interface ITop
	{
		int Top {get;}
	}
}
