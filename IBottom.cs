/*
 * Exposes a read-only integer Bottom; XPButtonCaseState implements it explicitly.
 */
namespace melriNo
{
	public interface IBottom
	{
		int Bottom {get;}
	}
}
