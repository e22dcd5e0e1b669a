/*
 * Places the words of each non-empty line end to end so the line ends at the model width. E.g.
 * width 100 and line width 60 start the first word at 40.
 */
namespace melriNo {

	using melriNo.PlainText;

	public class RightJustifier : TextJustifier {
		public override void Justify(TextModel aTextModel) {
			foreach (Line line in aTextModel.Lines) {
				if (line.Words.Count > 0) {
					var last = line.Words[line.Words.Count - 1];
					int left = aTextModel.Width - line.Width;
					foreach (Word word in line.Words) {
						word.Left = left;
						left = word.Right;
					}
				}
			}
		}
	}
}
