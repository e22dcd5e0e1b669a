namespace melriNo
{
    /// <summary>
    /// Summary description for Tweak.
    /// </summary>
	public abstract class Tweak
	{
        /// <summary>
        /// Called on each drag step before the bot moves.
        /// </summary>
        public abstract void Apply(Point aCumulativeDelta);
    }
}
