/*
 * Stores colors in rows that derived classes fill through the protected AddRow and AddAlphaRow,
 * and reads them back by column and row.
 */
using System.Collections;
using System.Drawing;

namespace melriNo
{
	public class ColorMatrix
	{
		private ArrayList _Rows;

		public ColorMatrix()
		{
			_Rows = new ArrayList();
		}

		/// <summary>
		/// Each entry keeps the base color's RGB with the given alpha; Color.FromArgb throws if an
		/// alpha lies outside 0 to 255.
		/// </summary>
		protected void AddAlphaRow(Color aBaseColor, params int[] aAlphaChannels)
		{
			ArrayList aColors = new ArrayList();

			foreach (int aAlpha in aAlphaChannels)
			{
				aColors.Add(Color.FromArgb(aAlpha, aBaseColor));
			}

			_Rows.Add(aColors);
		}
		
		protected void AddRow(params Color[] aColors)
		{
			ArrayList aRow = new ArrayList();

			foreach (Color aColor in aColors)
			{
				aRow.Add(aColor);
			}

			_Rows.Add(aRow);
		}

		/// <summary>
		/// Column comes first; rows may differ in length, and an index past either end throws.
		/// </summary>
		public Color this[int aColumn, int aRow]
		{
			get
			{
				ArrayList aColumns = (ArrayList)_Rows[aRow];
				return (Color)aColumns[aColumn];
			}
		}
	}
}
