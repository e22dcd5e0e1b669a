/*
 * Places the words of each non-empty line end to end, starting half of the spare width in from the
 * left.
 */
namespace melriNo {

	using melriNo.PlainText;

	public class CenterJustifier : TextJustifier {
		public override void Justify(TextModel aTextModel) {
			foreach (Line line in aTextModel.Lines) {
				if (line.Words.Count > 0) {
					var last = line.Words[line.Words.Count - 1];
					// Integer division rounds down, e.g. model width 101 and line width 50 give a
					// start of 25.
					int left = (aTextModel.Width - line.Width) / 2;
					foreach (Word word in line.Words) {
						word.Left = left;
						left = word.Right;
					}
				}
			}
		}
	}
}
