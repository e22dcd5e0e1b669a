/*
 * Abstract shape that tests points and other bounds; the Point overload of Contains simply passes
 * the point's X and Y to the coordinate overload.
 */
namespace melriNo {

	public abstract class Bounds {

		public bool Contains(Point aPoint) {
			return Contains(aPoint.X, aPoint.Y);
		}

		public abstract bool Contains(int aX, int aY);

		public abstract void Copy(Bounds aSource);

		public abstract bool Intersects(Bounds aBounds);
	}
}
