/*
 * Hands out System.Drawing.Font objects through static read-only properties, one for each
 * combination of family, point size and style, so callers pick a font by member name instead of
 * writing constructor arguments. Every getter builds a new Font on each read. Nothing is cached
 * and the class has no fields, so there is no shared state and no required call order. Eleven
 * families appear, each at 7, 8, 9, 10, 11, 12, 16 and 24 points. Nine of them have four styles
 * and two have only the regular face, which gives 304 properties. Whoever reads a property owns
 * the returned object and is responsible for disposing it.
 */
namespace melriNo
{
    /// <summary>
    /// The class is sealed and its only constructor is private, so no other type can create an
    /// instance or derive from it. Every member is static and is reached as Fonts.Name. Each name
    /// is made of family, size and style, where style is Regular, Bold, Italic or BoldItalic. The
    /// number in the name is the exact point value passed to the constructor, so Verdana9Bold is
    /// new Font("Verdana", 9, FontStyle.Bold). Keep name and literal in step when editing, because
    /// callers choose by name alone.
    /// </summary>
    public sealed class Fonts
    {
        /// <summary>
        /// The empty private constructor only stops other code from writing new Fonts(). The class
        /// holds no instance state, so an object of this type would carry nothing.
        /// </summary>
        private Fonts()
        {
        }

        /// <summary>
        /// Reading this property twice gives two distinct Font objects. Font does not overload ==,
        /// so Fonts.Arial7Regular == Fonts.Arial7Regular compares references and is false. Code
        /// that wants to reuse one font, for example as a dictionary key or in a later comparison,
        /// must keep the instance it received rather than read the property again.
        /// </summary>
        public static System.Drawing.Font Arial7Regular
        {
            // The two-argument constructor measures emSize in points, so 7f means seven points. At
            // 96 dots per inch that is 7 × 96 / 72 ≈ 9.33 pixels of em height, and at 144 dpi it
            // is 14. The f suffix only marks a float literal. Later integer sizes such as 8 widen
            // to float implicitly and give the same kind of Font.
            get { return new System.Drawing.Font("Arial", 7f); }
        }

        /// <summary>
        /// FontStyle is a flags enum and Bold alone has the value 1. On the returned Font, Bold
        /// reads true, Italic reads false and Style reads FontStyle.Bold.
        /// </summary>
        public static System.Drawing.Font Arial7Bold
        {
            // The three-argument constructor keeps the point unit of the two-argument form. A Bold
            // and a Regular member of the same size therefore share the same nominal em size and
            // differ only in weight.
            get { return new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Bold); }
        }

        /// <summary>
        /// Italic alone has the value 2. The Regular getters pass no style, which is the same as
        /// FontStyle.Regular, value 0, so both Bold and Italic read false on those fonts.
        /// </summary>
        public static System.Drawing.Font Arial7Italic
        {
            get { return new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Italic); }
        }

        /// <summary>
        /// The combined style sets both flags: Bold | Italic is 1 | 2 = 3, and the resulting Font
        /// reports both Bold and Italic as true. The order of the operands makes no difference to
        /// the value.
        /// </summary>
        public static System.Drawing.Font Arial7BoldItalic
        {
            // No getter here sets Underline (4) or Strikeout (8). A caller who needs either can
            // call new Font(f, f.Style | FontStyle.Underline) on a font f it received, then
            // dispose f if it is no longer used. Font properties are read-only, so an existing
            // instance cannot be restyled in place.
            get { return new System.Drawing.Font("Arial", 7f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); }
        }

        /// <summary>
        /// From here on, sizes are written as integer literals. Eight points is 8 × 96 / 72 ≈ 10.67
        /// pixels at 96 dpi. Within each size the members run Regular, Bold, Italic, BoldItalic,
        /// the same order used by every family that has all four styles.
        /// </summary>
        public static System.Drawing.Font Arial8Regular
        { get { return new System.Drawing.Font("Arial", 8); } }
        public static System.Drawing.Font Arial8Bold
        { get { return new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold); } }
        /// <summary>
        /// On the returned Font, Size and SizeInPoints both read 8 and Unit reads
        /// GraphicsUnit.Point. Layout code that compares sizes across these members can therefore
        /// use Size directly, without converting units.
        /// </summary>
        public static System.Drawing.Font Arial8Italic
        { get { return new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial8BoldItalic
        { get { return new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Nine points is exactly 12 pixels at 96 dpi (9 × 96 / 72 = 12) and 15 pixels at 120 dpi
        /// (9 × 120 / 72). The point value is fixed, but the pixel result follows the device the
        /// text is drawn on.
        /// </summary>
        public static System.Drawing.Font Arial9Regular
        { get { return new System.Drawing.Font("Arial", 9); } }
        public static System.Drawing.Font Arial9Bold
        { get { return new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold); } }
        /// <summary>
        /// Each getter is a single new expression with no branch, so it never returns null. The
        /// only way a read can fail is an exception thrown by the Font constructor itself.
        /// </summary>
        public static System.Drawing.Font Arial9Italic
        { get { return new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial9BoldItalic
        { get { return new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Ten points is about 13.33 pixels at 96 dpi and exactly 20 at 144 dpi. Because every read
        /// constructs a new object, calling this getter inside a paint handler creates one Font per
        /// paint. Wrapping that use in a using block releases the native handle as soon as drawing
        /// ends, rather than waiting for finalization.
        /// </summary>
        public static System.Drawing.Font Arial10Regular
        { get { return new System.Drawing.Font("Arial", 10); } }
        public static System.Drawing.Font Arial10Bold
        { get { return new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Arial10Italic
        { get { return new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// No field is read or written, so two threads reading the same property at the same moment
        /// each get their own Font. Neither thread can receive an object the other is using through
        /// this class.
        /// </summary>
        public static System.Drawing.Font Arial10BoldItalic
        { get { return new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Eleven points is about 14.67 pixels at 96 dpi. Like every other step of the eight-size
        /// ladder, this size appears for all eleven families, including the two that offer only the
        /// regular face.
        /// </summary>
        public static System.Drawing.Font Arial11Regular
        { get { return new System.Drawing.Font("Arial", 11); } }
        public static System.Drawing.Font Arial11Bold
        { get { return new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Arial11Italic
        { get { return new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial11BoldItalic
        { get { return new System.Drawing.Font("Arial", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Twelve points is exactly 16 pixels at 96 dpi (12 × 96 / 72) and 20 at 120 dpi. Above
        /// this size the ladder jumps to 16 and then 24, with no members for 13 to 15 or 17 to 23
        /// points. Those sizes need a direct Font constructor call.
        /// </summary>
        public static System.Drawing.Font Arial12Regular
        { get { return new System.Drawing.Font("Arial", 12); } }
        public static System.Drawing.Font Arial12Bold
        { get { return new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Arial12Italic
        { get { return new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial12BoldItalic
        { get { return new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Sixteen points is about 21.33 pixels at 96 dpi and exactly 32 at 144 dpi.
        /// </summary>
        public static System.Drawing.Font Arial16Regular
        { get { return new System.Drawing.Font("Arial", 16); } }
        public static System.Drawing.Font Arial16Bold
        { get { return new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Arial16Italic
        { get { return new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial16BoldItalic
        { get { return new System.Drawing.Font("Arial", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Twenty-four points is exactly 32 pixels at 96 dpi and 48 at 144 dpi. This is the largest
        /// size any property in the class offers.
        /// </summary>
        public static System.Drawing.Font Arial24Regular
        { get { return new System.Drawing.Font("Arial", 24); } }
        public static System.Drawing.Font Arial24Bold
        { get { return new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Arial24Italic
        { get { return new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Arial24BoldItalic
        { get { return new System.Drawing.Font("Arial", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Arial Black has only Regular getters, eight in all, one per size, with no Bold, Italic
        /// or BoldItalic members. The family is looked up by the literal name string, so the space
        /// in "Arial Black" is part of the name that must match an installed family.
        /// </summary>
        public static System.Drawing.Font ArialBlack7Regular { get { return new System.Drawing.Font("Arial Black", 7); } }
        public static System.Drawing.Font ArialBlack8Regular { get { return new System.Drawing.Font("Arial Black", 8); } }
        public static System.Drawing.Font ArialBlack9Regular { get { return new System.Drawing.Font("Arial Black", 9); } }
        public static System.Drawing.Font ArialBlack10Regular { get { return new System.Drawing.Font("Arial Black", 10); } }
        public static System.Drawing.Font ArialBlack11Regular { get { return new System.Drawing.Font("Arial Black", 11); } }
        public static System.Drawing.Font ArialBlack12Regular { get { return new System.Drawing.Font("Arial Black", 12); } }
        public static System.Drawing.Font ArialBlack16Regular { get { return new System.Drawing.Font("Arial Black", 16); } }
        /// <summary>
        /// This is the last Arial Black member, at 24 points, the same top size every other family
        /// reaches.
        /// </summary>
        public static System.Drawing.Font ArialBlack24Regular { get { return new System.Drawing.Font("Arial Black", 24); } }

        /// <summary>
        /// The Courier New block has the full set of 32 members: eight sizes in four styles. The
        /// family name is a string literal, so the compiler cannot check it. A misspelling would
        /// only show at run time, as a Font whose Name differs from the request.
        /// </summary>
        public static System.Drawing.Font CourierNew7Regular { get { return new System.Drawing.Font("Courier New", 7); } }
        public static System.Drawing.Font CourierNew7Bold { get { return new System.Drawing.Font("Courier New", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew7Italic { get { return new System.Drawing.Font("Courier New", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew7BoldItalic { get { return new System.Drawing.Font("Courier New", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Courier New is fixed-pitch, so at a given size every character has the same advance
        /// width. Text drawn with these members lines up in columns for that reason; a proportional
        /// family such as Arial would not keep such columns aligned.
        /// </summary>
        public static System.Drawing.Font CourierNew8Regular { get { return new System.Drawing.Font("Courier New", 8); } }
        public static System.Drawing.Font CourierNew8Bold { get { return new System.Drawing.Font("Courier New", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew8Italic { get { return new System.Drawing.Font("Courier New", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew8BoldItalic { get { return new System.Drawing.Font("Courier New", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Courier New again comes out at 12 pixels of em height at 96 dpi. The same
        /// point value produces the same em height in every family, even though letter widths and
        /// apparent size differ between faces.
        /// </summary>
        public static System.Drawing.Font CourierNew9Regular { get { return new System.Drawing.Font("Courier New", 9); } }
        public static System.Drawing.Font CourierNew9Bold { get { return new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew9Italic { get { return new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew9BoldItalic { get { return new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew10Regular { get { return new System.Drawing.Font("Courier New", 10); } }
        public static System.Drawing.Font CourierNew10Bold { get { return new System.Drawing.Font("Courier New", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew10Italic { get { return new System.Drawing.Font("Courier New", 10, System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Because the getter builds a new object on every read, changing a size or style literal
        /// here takes effect for every caller on its next read. There is no cached copy to refresh
        /// or invalidate.
        /// </summary>
        public static System.Drawing.Font CourierNew10BoldItalic { get { return new System.Drawing.Font("Courier New", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew11Regular { get { return new System.Drawing.Font("Courier New", 11); } }
        public static System.Drawing.Font CourierNew11Bold { get { return new System.Drawing.Font("Courier New", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew11Italic { get { return new System.Drawing.Font("Courier New", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew11BoldItalic { get { return new System.Drawing.Font("Courier New", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Courier New has SizeInPoints 12 and Unit Point, the same as the other
        /// twelve-point members in the class.
        /// </summary>
        public static System.Drawing.Font CourierNew12Regular { get { return new System.Drawing.Font("Courier New", 12); } }
        public static System.Drawing.Font CourierNew12Bold { get { return new System.Drawing.Font("Courier New", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew12Italic { get { return new System.Drawing.Font("Courier New", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew12BoldItalic { get { return new System.Drawing.Font("Courier New", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew16Regular { get { return new System.Drawing.Font("Courier New", 16); } }
        public static System.Drawing.Font CourierNew16Bold { get { return new System.Drawing.Font("Courier New", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew16Italic { get { return new System.Drawing.Font("Courier New", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew16BoldItalic { get { return new System.Drawing.Font("Courier New", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// The 24-point Courier New members close the monospaced block. The BoldItalic variant
        /// after it carries style value 3, as in every other family.
        /// </summary>
        public static System.Drawing.Font CourierNew24Regular { get { return new System.Drawing.Font("Courier New", 24); } }
        public static System.Drawing.Font CourierNew24Bold { get { return new System.Drawing.Font("Courier New", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font CourierNew24Italic { get { return new System.Drawing.Font("Courier New", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font CourierNew24BoldItalic { get { return new System.Drawing.Font("Courier New", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Georgia block has the full 32 members. If a requested family is not installed, the
        /// name-based Font constructor still returns a Font, using a generic sans-serif family in
        /// its place. Reading Name on the result shows which family was actually used.
        /// </summary>
        public static System.Drawing.Font Georgia7Regular { get { return new System.Drawing.Font("Georgia", 7); } }
        public static System.Drawing.Font Georgia7Bold { get { return new System.Drawing.Font("Georgia", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia7Italic { get { return new System.Drawing.Font("Georgia", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia7BoldItalic { get { return new System.Drawing.Font("Georgia", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia8Regular { get { return new System.Drawing.Font("Georgia", 8); } }
        public static System.Drawing.Font Georgia8Bold { get { return new System.Drawing.Font("Georgia", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia8Italic { get { return new System.Drawing.Font("Georgia", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia8BoldItalic { get { return new System.Drawing.Font("Georgia", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Georgia, in the usual Regular, Bold, Italic, BoldItalic order. Only the
        /// family string sets it apart from the matching Arial and Verdana members.
        /// </summary>
        public static System.Drawing.Font Georgia9Regular { get { return new System.Drawing.Font("Georgia", 9); } }
        public static System.Drawing.Font Georgia9Bold { get { return new System.Drawing.Font("Georgia", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia9Italic { get { return new System.Drawing.Font("Georgia", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia9BoldItalic { get { return new System.Drawing.Font("Georgia", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia10Regular { get { return new System.Drawing.Font("Georgia", 10); } }
        public static System.Drawing.Font Georgia10Bold { get { return new System.Drawing.Font("Georgia", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia10Italic { get { return new System.Drawing.Font("Georgia", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia10BoldItalic { get { return new System.Drawing.Font("Georgia", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// The eleven-point Georgia members pass 11 as an int, which becomes 11f in the constructor
        /// call with no loss of precision.
        /// </summary>
        public static System.Drawing.Font Georgia11Regular { get { return new System.Drawing.Font("Georgia", 11); } }
        public static System.Drawing.Font Georgia11Bold { get { return new System.Drawing.Font("Georgia", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia11Italic { get { return new System.Drawing.Font("Georgia", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia11BoldItalic { get { return new System.Drawing.Font("Georgia", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia12Regular { get { return new System.Drawing.Font("Georgia", 12); } }
        public static System.Drawing.Font Georgia12Bold { get { return new System.Drawing.Font("Georgia", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia12Italic { get { return new System.Drawing.Font("Georgia", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia12BoldItalic { get { return new System.Drawing.Font("Georgia", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia16Regular { get { return new System.Drawing.Font("Georgia", 16); } }
        public static System.Drawing.Font Georgia16Bold { get { return new System.Drawing.Font("Georgia", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia16Italic { get { return new System.Drawing.Font("Georgia", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia16BoldItalic { get { return new System.Drawing.Font("Georgia", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Georgia is 32 pixels at 96 dpi, like the other 24-point members. This
        /// is the last size in the Georgia block.
        /// </summary>
        public static System.Drawing.Font Georgia24Regular { get { return new System.Drawing.Font("Georgia", 24); } }
        public static System.Drawing.Font Georgia24Bold { get { return new System.Drawing.Font("Georgia", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Georgia24Italic { get { return new System.Drawing.Font("Georgia", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Georgia24BoldItalic { get { return new System.Drawing.Font("Georgia", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// Impact, like Arial Black, has only Regular getters at the eight ladder sizes, with no
        /// styled variants. A bold or italic Impact font needs new Font(Fonts.Impact12Regular,
        /// FontStyle.Bold) or a similar call made outside this class.
        /// </summary>
        public static System.Drawing.Font Impact7Regular { get { return new System.Drawing.Font("Impact", 7); } }
        public static System.Drawing.Font Impact8Regular { get { return new System.Drawing.Font("Impact", 8); } }
        public static System.Drawing.Font Impact9Regular { get { return new System.Drawing.Font("Impact", 9); } }
        public static System.Drawing.Font Impact10Regular { get { return new System.Drawing.Font("Impact", 10); } }
        public static System.Drawing.Font Impact11Regular { get { return new System.Drawing.Font("Impact", 11); } }
        public static System.Drawing.Font Impact12Regular { get { return new System.Drawing.Font("Impact", 12); } }
        public static System.Drawing.Font Impact16Regular { get { return new System.Drawing.Font("Impact", 16); } }
        /// <summary>
        /// This is the last Impact member, at 24 points. Each of the two regular-only families
        /// contributes eight properties to the class total.
        /// </summary>
        public static System.Drawing.Font Impact24Regular { get { return new System.Drawing.Font("Impact", 24); } }

        /// <summary>
        /// The Microsoft Sans Serif block has the full 32 members. The family string has two
        /// spaces, and all of them must match for the named family to be found rather than
        /// substituted.
        /// </summary>
        public static System.Drawing.Font MicrosoftSansSerif7Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 7); } }
        public static System.Drawing.Font MicrosoftSansSerif7Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif7Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif7BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif8Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 8); } }
        public static System.Drawing.Font MicrosoftSansSerif8Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif8Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif8BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif9Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 9); } }
        public static System.Drawing.Font MicrosoftSansSerif9Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif9Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif9BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Ten-point Microsoft Sans Serif. Its Bold variant here reports Bold true and Italic
        /// false, like every Bold member in the class.
        /// </summary>
        public static System.Drawing.Font MicrosoftSansSerif10Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 10); } }
        public static System.Drawing.Font MicrosoftSansSerif10Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif10Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif10BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif11Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 11); } }
        public static System.Drawing.Font MicrosoftSansSerif11Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif11Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif11BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Microsoft Sans Serif is 16 pixels at 96 dpi, the same em height as the
        /// other twelve-point members.
        /// </summary>
        public static System.Drawing.Font MicrosoftSansSerif12Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 12); } }
        public static System.Drawing.Font MicrosoftSansSerif12Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif12Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif12BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif16Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 16); } }
        public static System.Drawing.Font MicrosoftSansSerif16Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif16Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif16BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Microsoft Sans Serif ends the block. Its four style variants follow
        /// the same 0, 1, 2, 3 flag pattern as every full family.
        /// </summary>
        public static System.Drawing.Font MicrosoftSansSerif24Regular { get { return new System.Drawing.Font("Microsoft Sans Serif", 24); } }
        public static System.Drawing.Font MicrosoftSansSerif24Bold { get { return new System.Drawing.Font("Microsoft Sans Serif", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font MicrosoftSansSerif24Italic { get { return new System.Drawing.Font("Microsoft Sans Serif", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font MicrosoftSansSerif24BoldItalic { get { return new System.Drawing.Font("Microsoft Sans Serif", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Trebuchet MS block has the full 32 members. The "MS" is part of the family string
        /// passed to the constructor, so "Trebuchet" on its own would request a different name.
        /// </summary>
        public static System.Drawing.Font TrebuchetMS7Regular { get { return new System.Drawing.Font("Trebuchet MS", 7); } }
        public static System.Drawing.Font TrebuchetMS7Bold { get { return new System.Drawing.Font("Trebuchet MS", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS7Italic { get { return new System.Drawing.Font("Trebuchet MS", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS7BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS8Regular { get { return new System.Drawing.Font("Trebuchet MS", 8); } }
        public static System.Drawing.Font TrebuchetMS8Bold { get { return new System.Drawing.Font("Trebuchet MS", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS8Italic { get { return new System.Drawing.Font("Trebuchet MS", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS8BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS9Regular { get { return new System.Drawing.Font("Trebuchet MS", 9); } }
        public static System.Drawing.Font TrebuchetMS9Bold { get { return new System.Drawing.Font("Trebuchet MS", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS9Italic { get { return new System.Drawing.Font("Trebuchet MS", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS9BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Ten-point Trebuchet MS. Like every member here, the object is created when the property
        /// is read, not when the class is loaded, so an unused property never allocates anything.
        /// </summary>
        public static System.Drawing.Font TrebuchetMS10Regular { get { return new System.Drawing.Font("Trebuchet MS", 10); } }
        public static System.Drawing.Font TrebuchetMS10Bold { get { return new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS10Italic { get { return new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS10BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS11Regular { get { return new System.Drawing.Font("Trebuchet MS", 11); } }
        public static System.Drawing.Font TrebuchetMS11Bold { get { return new System.Drawing.Font("Trebuchet MS", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS11Italic { get { return new System.Drawing.Font("Trebuchet MS", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS11BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Trebuchet MS. Since Font is immutable, a caller that needs this face at a
        /// slightly different size must build a new Font rather than adjust the one returned here.
        /// </summary>
        public static System.Drawing.Font TrebuchetMS12Regular { get { return new System.Drawing.Font("Trebuchet MS", 12); } }
        public static System.Drawing.Font TrebuchetMS12Bold { get { return new System.Drawing.Font("Trebuchet MS", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS12Italic { get { return new System.Drawing.Font("Trebuchet MS", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS12BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS16Regular { get { return new System.Drawing.Font("Trebuchet MS", 16); } }
        public static System.Drawing.Font TrebuchetMS16Bold { get { return new System.Drawing.Font("Trebuchet MS", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS16Italic { get { return new System.Drawing.Font("Trebuchet MS", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS16BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Trebuchet MS closes the block, with Regular through BoldItalic in the
        /// standard order.
        /// </summary>
        public static System.Drawing.Font TrebuchetMS24Regular { get { return new System.Drawing.Font("Trebuchet MS", 24); } }
        public static System.Drawing.Font TrebuchetMS24Bold { get { return new System.Drawing.Font("Trebuchet MS", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TrebuchetMS24Italic { get { return new System.Drawing.Font("Trebuchet MS", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TrebuchetMS24BoldItalic { get { return new System.Drawing.Font("Trebuchet MS", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Palatino Linotype block has the full 32 members. Whether this face renders as itself
        /// or as a substitute depends on the fonts installed on the machine, which is visible
        /// through Name on the returned object.
        /// </summary>
        public static System.Drawing.Font PalatinoLinotype7Regular { get { return new System.Drawing.Font("Palatino Linotype", 7); } }
        public static System.Drawing.Font PalatinoLinotype7Bold { get { return new System.Drawing.Font("Palatino Linotype", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype7Italic { get { return new System.Drawing.Font("Palatino Linotype", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype7BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype8Regular { get { return new System.Drawing.Font("Palatino Linotype", 8); } }
        public static System.Drawing.Font PalatinoLinotype8Bold { get { return new System.Drawing.Font("Palatino Linotype", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype8Italic { get { return new System.Drawing.Font("Palatino Linotype", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype8BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Palatino Linotype. The call shape matches every other full family, and only
        /// the string literal changes.
        /// </summary>
        public static System.Drawing.Font PalatinoLinotype9Regular { get { return new System.Drawing.Font("Palatino Linotype", 9); } }
        public static System.Drawing.Font PalatinoLinotype9Bold { get { return new System.Drawing.Font("Palatino Linotype", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype9Italic { get { return new System.Drawing.Font("Palatino Linotype", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype9BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype10Regular { get { return new System.Drawing.Font("Palatino Linotype", 10); } }
        public static System.Drawing.Font PalatinoLinotype10Bold { get { return new System.Drawing.Font("Palatino Linotype", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype10Italic { get { return new System.Drawing.Font("Palatino Linotype", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype10BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Eleven-point Palatino Linotype is about 14.67 pixels at 96 dpi and 22 at 144 dpi (11 ×
        /// 144 / 72).
        /// </summary>
        public static System.Drawing.Font PalatinoLinotype11Regular { get { return new System.Drawing.Font("Palatino Linotype", 11); } }
        public static System.Drawing.Font PalatinoLinotype11Bold { get { return new System.Drawing.Font("Palatino Linotype", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype11Italic { get { return new System.Drawing.Font("Palatino Linotype", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype11BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype12Regular { get { return new System.Drawing.Font("Palatino Linotype", 12); } }
        public static System.Drawing.Font PalatinoLinotype12Bold { get { return new System.Drawing.Font("Palatino Linotype", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype12Italic { get { return new System.Drawing.Font("Palatino Linotype", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype12BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype16Regular { get { return new System.Drawing.Font("Palatino Linotype", 16); } }
        public static System.Drawing.Font PalatinoLinotype16Bold { get { return new System.Drawing.Font("Palatino Linotype", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype16Italic { get { return new System.Drawing.Font("Palatino Linotype", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype16BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Palatino Linotype ends the block. Adding another size to any full
        /// family would take four new members to keep the four-style pattern.
        /// </summary>
        public static System.Drawing.Font PalatinoLinotype24Regular { get { return new System.Drawing.Font("Palatino Linotype", 24); } }
        public static System.Drawing.Font PalatinoLinotype24Bold { get { return new System.Drawing.Font("Palatino Linotype", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font PalatinoLinotype24Italic { get { return new System.Drawing.Font("Palatino Linotype", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font PalatinoLinotype24BoldItalic { get { return new System.Drawing.Font("Palatino Linotype", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Tahoma block has the full 32 members, in the same size ladder and style order as the
        /// families above.
        /// </summary>
        public static System.Drawing.Font Tahoma7Regular { get { return new System.Drawing.Font("Tahoma", 7); } }
        public static System.Drawing.Font Tahoma7Bold { get { return new System.Drawing.Font("Tahoma", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma7Italic { get { return new System.Drawing.Font("Tahoma", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma7BoldItalic { get { return new System.Drawing.Font("Tahoma", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma8Regular { get { return new System.Drawing.Font("Tahoma", 8); } }
        public static System.Drawing.Font Tahoma8Bold { get { return new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma8Italic { get { return new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma8BoldItalic { get { return new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Tahoma. Reading Tahoma9Regular and Tahoma9Bold gives two independent objects,
        /// and disposing one leaves the other usable.
        /// </summary>
        public static System.Drawing.Font Tahoma9Regular { get { return new System.Drawing.Font("Tahoma", 9); } }
        public static System.Drawing.Font Tahoma9Bold { get { return new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma9Italic { get { return new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma9BoldItalic { get { return new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma10Regular { get { return new System.Drawing.Font("Tahoma", 10); } }
        public static System.Drawing.Font Tahoma10Bold { get { return new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma10Italic { get { return new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma10BoldItalic { get { return new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma11Regular { get { return new System.Drawing.Font("Tahoma", 11); } }
        public static System.Drawing.Font Tahoma11Bold { get { return new System.Drawing.Font("Tahoma", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma11Italic { get { return new System.Drawing.Font("Tahoma", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma11BoldItalic { get { return new System.Drawing.Font("Tahoma", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Tahoma, whose BoldItalic variant after it has Style value 3 and reports
        /// both Bold and Italic as true.
        /// </summary>
        public static System.Drawing.Font Tahoma12Regular { get { return new System.Drawing.Font("Tahoma", 12); } }
        public static System.Drawing.Font Tahoma12Bold { get { return new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma12Italic { get { return new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma12BoldItalic { get { return new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma16Regular { get { return new System.Drawing.Font("Tahoma", 16); } }
        public static System.Drawing.Font Tahoma16Bold { get { return new System.Drawing.Font("Tahoma", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma16Italic { get { return new System.Drawing.Font("Tahoma", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma16BoldItalic { get { return new System.Drawing.Font("Tahoma", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Tahoma closes the block at 32 pixels of em height at 96 dpi.
        /// </summary>
        public static System.Drawing.Font Tahoma24Regular { get { return new System.Drawing.Font("Tahoma", 24); } }
        public static System.Drawing.Font Tahoma24Bold { get { return new System.Drawing.Font("Tahoma", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Tahoma24Italic { get { return new System.Drawing.Font("Tahoma", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Tahoma24BoldItalic { get { return new System.Drawing.Font("Tahoma", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Times New Roman block has the full 32 members. It is the second family name here
        /// with two spaces, and those spaces must match for the family to be found by name.
        /// </summary>
        public static System.Drawing.Font TimesNewRoman7Regular { get { return new System.Drawing.Font("Times New Roman", 7); } }
        public static System.Drawing.Font TimesNewRoman7Bold { get { return new System.Drawing.Font("Times New Roman", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman7Italic { get { return new System.Drawing.Font("Times New Roman", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman7BoldItalic { get { return new System.Drawing.Font("Times New Roman", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman8Regular { get { return new System.Drawing.Font("Times New Roman", 8); } }
        public static System.Drawing.Font TimesNewRoman8Bold { get { return new System.Drawing.Font("Times New Roman", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman8Italic { get { return new System.Drawing.Font("Times New Roman", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman8BoldItalic { get { return new System.Drawing.Font("Times New Roman", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Times New Roman is 12 pixels at 96 dpi. A Regular member at this size reports
        /// Bold false, Italic false and Style Regular.
        /// </summary>
        public static System.Drawing.Font TimesNewRoman9Regular { get { return new System.Drawing.Font("Times New Roman", 9); } }
        public static System.Drawing.Font TimesNewRoman9Bold { get { return new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman9Italic { get { return new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman9BoldItalic { get { return new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman10Regular { get { return new System.Drawing.Font("Times New Roman", 10); } }
        public static System.Drawing.Font TimesNewRoman10Bold { get { return new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman10Italic { get { return new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman10BoldItalic { get { return new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman11Regular { get { return new System.Drawing.Font("Times New Roman", 11); } }
        public static System.Drawing.Font TimesNewRoman11Bold { get { return new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman11Italic { get { return new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman11BoldItalic { get { return new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Times New Roman, with SizeInPoints reading exactly 12 on the result.
        /// </summary>
        public static System.Drawing.Font TimesNewRoman12Regular { get { return new System.Drawing.Font("Times New Roman", 12); } }
        public static System.Drawing.Font TimesNewRoman12Bold { get { return new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman12Italic { get { return new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman12BoldItalic { get { return new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman16Regular { get { return new System.Drawing.Font("Times New Roman", 16); } }
        public static System.Drawing.Font TimesNewRoman16Bold { get { return new System.Drawing.Font("Times New Roman", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman16Italic { get { return new System.Drawing.Font("Times New Roman", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman16BoldItalic { get { return new System.Drawing.Font("Times New Roman", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Times New Roman ends the block and reaches the same maximum size as
        /// every other family.
        /// </summary>
        public static System.Drawing.Font TimesNewRoman24Regular { get { return new System.Drawing.Font("Times New Roman", 24); } }
        public static System.Drawing.Font TimesNewRoman24Bold { get { return new System.Drawing.Font("Times New Roman", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font TimesNewRoman24Italic { get { return new System.Drawing.Font("Times New Roman", 24, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font TimesNewRoman24BoldItalic { get { return new System.Drawing.Font("Times New Roman", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }

        /// <summary>
        /// The Verdana block, the last family in the class, has the full 32 members and the usual
        /// Regular, Bold, Italic, BoldItalic order.
        /// </summary>
        public static System.Drawing.Font Verdana7Regular { get { return new System.Drawing.Font("Verdana", 7); } }
        public static System.Drawing.Font Verdana7Bold { get { return new System.Drawing.Font("Verdana", 7, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana7Italic { get { return new System.Drawing.Font("Verdana", 7, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana7BoldItalic { get { return new System.Drawing.Font("Verdana", 7, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana8Regular { get { return new System.Drawing.Font("Verdana", 8); } }
        public static System.Drawing.Font Verdana8Bold { get { return new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana8Italic { get { return new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana8BoldItalic { get { return new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Nine-point Verdana is 12 pixels of em height at 96 dpi and 18 at 144 dpi.
        /// </summary>
        public static System.Drawing.Font Verdana9Regular { get { return new System.Drawing.Font("Verdana", 9); } }
        public static System.Drawing.Font Verdana9Bold { get { return new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana9Italic { get { return new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana9BoldItalic { get { return new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana10Regular { get { return new System.Drawing.Font("Verdana", 10); } }
        public static System.Drawing.Font Verdana10Bold { get { return new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana10Italic { get { return new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana10BoldItalic { get { return new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana11Regular { get { return new System.Drawing.Font("Verdana", 11); } }
        public static System.Drawing.Font Verdana11Bold { get { return new System.Drawing.Font("Verdana", 11, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana11Italic { get { return new System.Drawing.Font("Verdana", 11, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana11BoldItalic { get { return new System.Drawing.Font("Verdana", 11, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twelve-point Verdana. As elsewhere, each read allocates a fresh object, so a caller
        /// drawing repeatedly should keep one instance and dispose it once.
        /// </summary>
        public static System.Drawing.Font Verdana12Regular { get { return new System.Drawing.Font("Verdana", 12); } }
        public static System.Drawing.Font Verdana12Bold { get { return new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana12Italic { get { return new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana12BoldItalic { get { return new System.Drawing.Font("Verdana", 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana16Regular { get { return new System.Drawing.Font("Verdana", 16); } }
        public static System.Drawing.Font Verdana16Bold { get { return new System.Drawing.Font("Verdana", 16, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana16Italic { get { return new System.Drawing.Font("Verdana", 16, System.Drawing.FontStyle.Italic); } }
        public static System.Drawing.Font Verdana16BoldItalic { get { return new System.Drawing.Font("Verdana", 16, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// Twenty-four-point Verdana is 32 pixels at 96 dpi and 48 at 144 dpi, the top of the final
        /// size ladder.
        /// </summary>
        public static System.Drawing.Font Verdana24Regular { get { return new System.Drawing.Font("Verdana", 24); } }
        public static System.Drawing.Font Verdana24Bold { get { return new System.Drawing.Font("Verdana", 24, System.Drawing.FontStyle.Bold); } }
        public static System.Drawing.Font Verdana24Italic { get { return new System.Drawing.Font("Verdana", 24, System.Drawing.FontStyle.Italic); } }
        /// <summary>
        /// This is the final member, Verdana at 24 points in bold italic, built with style value 1
        /// | 2 = 3. It completes the 32 Verdana members and the 304 properties in the class.
        /// </summary>
        public static System.Drawing.Font Verdana24BoldItalic { get { return new System.Drawing.Font("Verdana", 24, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); } }
    }
}
