namespace melriNo
{
    /// <summary>
    /// Summary description for Tweak.
    /// </summary>
	public class VerticalTweak : Tweak
	{
        public override void Apply(Point aCumulativeDelta)
        {
            // Point is passed in here, so this write reaches the caller only if Point is a
            // reference type.
            aCumulativeDelta.X = 0;
        }
    }
}
