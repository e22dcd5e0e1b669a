/*
 * Holds a single intersection flag, fixed at construction. RectangleState reads the flag when an
 * instance of this class is its test object.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UITestingFramework;
namespace melriNo
{
	/// <summary>
	/// Summary description for RectangleIntersection.
	/// </summary>
	public class RectangleIntersection
	{

		private bool _Intersects;

		public RectangleIntersection( bool aIntersects )
		{
			_Intersects = aIntersects;
		}

		public bool Intersects
		{
			get { return _Intersects; }
		}
	}
}
