/*
 * Lays the words of each line end to end from position zero, each word starting at the previous
 * word's Right.
 */
namespace melriNo {

	using melriNo.PlainText;

	public class LeftJustifier : TextJustifier {
		public override void Justify(TextModel aTextModel) {
			foreach (Line line in aTextModel.Lines) {
				int left = 0;
				foreach (Word word in line.Words) {
					word.Left = left;
					left = word.Right;
				}
			}
		}
	}
}
