/*
 * A mutable integer point whose setters route through SetX and SetY. These notify an optional
 * PointCycle before and after each coordinate change with the new value, the old value and the
 * delta. Copy and Offset change X and then Y, so handlers called during the X change still see the
 * old Y.
 */
namespace melriNo {

	public class Point {

		private int _X;

		private int _Y;

		private PointCycle _Cycle;

		public static Point Difference(Point aPoint1, Point aPoint2) {
			return aPoint1.Difference(aPoint2);
		}

		/// <summary>
		/// Returns a new point on each read, so callers can change it without affecting anyone
		/// else.
		/// </summary>
		public static Point Empty {
			get {
				return new Point();
			}
		}

		public Point() {
		}

		public Point(int aX, int aY) {
			_X = aX;
			_Y = aY;
		}

		public Point(PointCycle aPointCycle) {
			_Cycle = aPointCycle;
		}

		public Point(int aX, int aY, PointCycle aPointCycle) {
			_X = aX;
			_Y = aY;
			_Cycle = aPointCycle;
		}

		/// <summary>
		/// The clone has no PointCycle, so changing it notifies nobody.
		/// </summary>
		public Point Clone() {
			return new Point(_X, _Y);
		}

		public override string ToString() {
			return string.Format("({0}, {1})", _X, _Y);
		}

		private void SetX(int aNewX) {
			int oldX = _X;
			// Delta is new minus old, e.g. moving from 3 to 7 reports a delta of 4. Notifications
			// fire even when the value does not change.
			int delta = aNewX - oldX;
			if (_Cycle != null) {
				_Cycle.TriggerBeforeXChanged(this, aNewX, oldX, delta);
			}
			_X = aNewX;
			if (_Cycle != null) {
				_Cycle.TriggerAfterXChanged(this, aNewX, oldX, delta);
			}
		}

		private void SetY(int aNewY) {
			int oldY = _Y;
			int delta = aNewY - oldY;
			if (_Cycle != null) {
				_Cycle.TriggerBeforeYChanged(this, aNewY, oldY, delta);
			}
			_Y = aNewY;
			if (_Cycle != null) {
				_Cycle.TriggerAfterYChanged(this, aNewY, oldY, delta);
			}
		}

		public void Copy(Point aPoint) {
			SetX(aPoint._X);
			SetY(aPoint._Y);
		}

		public Point Difference(Point aPoint) {
			return new Point(_X - aPoint._X, _Y - aPoint._Y);
		}

		public void Offset(int aDeltaX, int aDeltaY) {
			SetX(_X + aDeltaX);
			SetY(_Y + aDeltaY);
		}

		public void Offset(Point aDelta) {
			SetX(_X + aDelta.X);
			SetY(_Y + aDelta.Y);
		}

		public bool IsEmpty {
			get {
				return _X == 0 && _Y == 0;
			}
		}

		public int X {
			get {
				return _X;
			}
			set {
				SetX(value);
			}
		}

		public int Y {
			get {
				return _Y;
			}
			set {
				SetY(value);
			}
		}
	}
}
