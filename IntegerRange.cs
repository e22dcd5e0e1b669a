/*
 * A closed integer interval whose ends are both inclusive. Clone copies it, and Inflate widens it
 * by the same amount on each side.
 */
namespace melriNo {
	public class IntegerRange {

		private int _Low;

		private int _High;

		public IntegerRange() {

		}

		public IntegerRange(int aLow, int aHigh) {
			_Low = aLow;
			_High = aHigh;
		}

		public IntegerRange Clone() {
			IntegerRange result = new IntegerRange();
			result._Low = _Low;
			result._High = _High;
			return result;
		}

		public bool Contains(int aInteger) {
			return aInteger >= _Low && aInteger <= _High;
		}

		public bool Overlaps(IntegerRange aRange) {
			// True when either end of this range lies inside the other range, or when this range
			// contains the other's low end. The last test covers enclosure, e.g. (0,10) and (3,5)
			// fail the first two tests but overlap through Contains(3).
			return _Low >= aRange.Low && _Low <= aRange.High || _High >= aRange.Low && _High <= aRange.High || Contains(aRange.Low);
		}

		public override string ToString() {
			return string.Format("(Low={0},High={1})", _Low, _High);
		}

		public void Inflate(int aIncrement) {
			_Low -= aIncrement;
			_High += aIncrement;
		}

		public int High {
			get {
				return this._High;
			}
			set {
				this._High = value;
			}
		}

		public int Low {
			get {
				return this._Low;
			}
			set {
				this._Low = value;
			}
		}

		public bool IsEmpty {
			get {
				// Exactly (0,0) counts as empty, even though that range contains 0.
				return _Low == 0 && _High == 0;
			}
		}
	}
}
