/*
 * Exposes a read-only integer Right; XPButtonCaseState returns its recorded right edge.
 */
namespace melriNo
{
	public interface IRight
	{
		int Right {get;}
	}
}
