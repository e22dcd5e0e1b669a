namespace melriNo
{
    /// <summary>
    /// Summary description for Tweak.
    /// </summary>
	public class HorizontalTweak : Tweak
	{
        public override void Apply(Point aCumulativeDelta)
        {
            // Point is passed in here, so this write reaches the caller only if Point is a
            // reference type.
            aCumulativeDelta.Y = 0;
        }
    }
}
