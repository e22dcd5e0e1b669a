/*
 * Holds four integer margins and raises Changed after each single setter and after Copy. Clone
 * copies the values into a new instance, which fires that instance's Changed while it has no
 * subscribers yet.
 */
namespace melriNo {

	public class Margins {

		private int _Left;

		private int _Top;

		private int _Right;

		private int _Bottom;

		private MarginsChangedDelegate _ChangedDelegate;

		public Margins() {
		}

		public Margins Clone() {
			var result = new Margins();
			result.Copy(this);
			return result;
		}

		/// <summary>
		/// Assigns all four fields before triggering once, so subscribers see the complete new set
		/// rather than four partial updates.
		/// </summary>
		public void Copy(Margins aMargins) {
			_Left = aMargins._Left;
			_Top = aMargins._Top;
			_Right = aMargins._Right;
			_Bottom = aMargins._Bottom;
			TriggerChanged();
		}

		public int Left {
			get {
				return _Left;
			}
			set {
				_Left = value;
				TriggerChanged();
			}
		}

		public int Top {
			get {
				return _Top;
			}
			set {
				_Top = value;
				TriggerChanged();
			}
		}

		public int Right {
			get {
				return _Right;
			}
			set {
				_Right = value;
				TriggerChanged();
			}
		}

		public int Bottom {
			get {
				return _Bottom;
			}
			set {
				_Bottom = value;
				TriggerChanged();
			}
		}


		/// <summary>
		/// Raises with no arguments, so subscribers must read the properties themselves.
		/// </summary>
		protected void TriggerChanged() {
			if (_ChangedDelegate != null) {
				_ChangedDelegate();
			}
		}

		public event MarginsChangedDelegate Changed {
			add {
				_ChangedDelegate = (MarginsChangedDelegate)Delegator.Add(_ChangedDelegate, value);
			}
			remove {
				_ChangedDelegate = (MarginsChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
			}
		}
	}
}
