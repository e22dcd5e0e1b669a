/*
 * Names the characters the text code tests for: carriage return, line feed, both of their
 * two-character pairings, and space.
 */
namespace melriNo
{
	public sealed class TextMarkups
	{
		private TextMarkups()
		{
		}
		public static char CarriageReturn
		{
			get
			{
				return '\r';
			}
		}
		public static char LineFeed
		{
			get
			{
				return '\n';
			}
		}
		public static string CarriageReturnLineFeed
		{
			get
			{
				return "\r" + "\n";
			}
		}
		public static string LineFeedCarriageReturn
		{
			get
			{
				return "\n" + "\r";
			}
		}
		public static char Space
		{
			get
			{
				return ' ';
			}
		}
	}
}
