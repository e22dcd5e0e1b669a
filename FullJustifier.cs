namespace melriNo {

	using melriNo.PlainText;

	public class FullJustifier : TextJustifier {

		private void JustifyLine(Line aLine, int aWidth) {
			// Вычисление ширины пробелов и слов в строке
			int wordsWidth = 0;
			int wordsCount = 0;
			foreach (Word word in aLine.Words) {
				if (!word.IsSpaceWord) {
					wordsWidth += word.Width;
					wordsCount++;
				}
			}
			// Slack is the width left after non-space words: width 100 with words totalling 70
			// leaves 30; a line with no slack or a single word is left unchanged.
			int spacesWidth = aWidth - wordsWidth;
			// Расстановка позиций слов и пробелов в строке
			if (spacesWidth > 0 && wordsCount > 1) {
				int spacesCount = wordsCount - 1;
				int left = 0;
				int index = 0;
				// On a paragraph's first line a leading space word keeps its width as an indent,
				// and the word after it keeps its position.
				if (aLine.StartOfParagraph) {
					var spaceWord = aLine.Words[0];
					var wordAfterSpace = aLine.Words[1];
					if (spaceWord.IsSpaceWord) {
						spacesWidth -= spaceWord.Width;
						left = wordAfterSpace.Right;
						index = 2;
					}
				}
				// 30 pixels of slack over 4 gaps gives 7 per gap, with 2 left over added one pixel
				// each to the first words placed.
				int spaceIncrement = spacesWidth / spacesCount;
				int spaceRest = spacesWidth % spacesCount;
				for (int i = index; i < aLine.Words.Count; i++) {
					var word = aLine.Words[i];
					if (!word.IsSpaceWord) {
						// Если это не первое слово, прибавить левый отступ к пробелу
						if (i > 0) {
							if (spaceRest > 0) {
								left++;
								spaceRest--;
							}
							word.Left = left;
						}
						// Присвоить последнему слову остаток после деления
						if (i == aLine.Words.Count - 2) {
							word.Left += spaceRest;
						}
						left += word.Width;
					}
					else {
						// Увеличить левый отступ на ширину пробела
						left += spaceIncrement;
					}
				}
			}
		}

		/// <summary>
		/// Lines that end a paragraph are skipped and keep their earlier positions.
		/// </summary>
		public override void Justify(TextModel aTextModel) {
			for (int i = 0; i < aTextModel.Lines.Count; i++) {
				var line = aTextModel.Lines[i];
				if (!line.EndOfParagraph) {
					JustifyLine(line, aTextModel.Width);
				}
			}
		}
	}
}
