/*
 * Base for strategies that position the words of a text model's lines. Clone creates a new
 * instance of the runtime type through its public parameterless constructor and then calls Copy.
 * Subclasses override Copy to carry their settings; the base version copies nothing.
 */
namespace melriNo {

	using System;

	public abstract class TextJustifier {

		private TextJustifierChangedDelegate _ChangedDelegate;

		public abstract void Justify(PlainText.TextModel aTextModel);

		public virtual void Copy(TextJustifier aTextJustifier) {
		}

		public TextJustifier Clone() {
			var result = (TextJustifier)Activator.CreateInstance(this.GetType());
			result.Copy(this);
			return result;
		}

		protected void TriggerChanged() {
			if (_ChangedDelegate != null) {
				_ChangedDelegate();
			}
		}

		public event TextJustifierChangedDelegate Changed {
			add {
				_ChangedDelegate = (TextJustifierChangedDelegate)Delegator.Add(_ChangedDelegate, value);
			}
			remove {
				_ChangedDelegate = (TextJustifierChangedDelegate)Delegator.Remove(_ChangedDelegate, value);
			}
		}
	}
}
