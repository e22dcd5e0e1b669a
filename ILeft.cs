/*
 * Exposes a read-only integer Left; XPButtonCaseState returns its recorded left edge.
 */
namespace melriNo
{
	public interface ILeft
	{
		int Left {get;}
	}
}
