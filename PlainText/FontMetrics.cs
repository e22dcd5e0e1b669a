/*
 * Process-wide cache handing out one FontMetric per equivalent font and creating it through
 * TextRuler on the first request.
 */
namespace melriNo.PlainText
{
	public sealed class FontMetrics
	{
		private static FontMetricCollection _FontMetrics;

		private FontMetrics()
		{
		}

		static FontMetrics()
		{
			_FontMetrics = new FontMetricCollection();
		}

		public static FontMetric GetFontMetric(
			System.Drawing.Font aFont)
		{
			// A miss here costs the bitmap measurements done in TextRuler.CreateFontMetric.
			FontMetric fontMetric = _FontMetrics[aFont];

			if(fontMetric == null)
			{
				fontMetric = TextRuler.CreateFontMetric(aFont);
				_FontMetrics.Add(fontMetric);
			}

			return (fontMetric);
		}
	}
}
