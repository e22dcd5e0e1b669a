/*
 * Defines painted borders: an abstract Border with a change event and cloning, a NullBorder that
 * draws nothing and reports zero thickness, and a SolidBorder that outlines a rectangle in one
 * color. Clone builds a new instance of the runtime type and fills it through the virtual Copy, so
 * each subclass needs a public parameterless constructor and a Copy override that transfers its
 * fields.
 */
using System;
using System.Drawing;

namespace melriNo
{	
	public abstract class Border
	{
		private BorderChangedDelegate _ChangedDelegate;

		public abstract void Paint(Graphics aGraphics, Rectangle aBounds);

		public abstract int Thickness
		{
			get;
			set;
		}

		public virtual void Copy(Border aBorder)
		{
		}

		/// <summary>
		/// The clone starts with no Changed subscribers; only fields copied by Copy carry over.
		/// </summary>
		public Border Clone()
		{
			Border aBorder = (Border)(Activator.CreateInstance(this.GetType()));

			aBorder.Copy(this);
			return aBorder;
		}

		protected void TriggerChanged()
		{
			if (_ChangedDelegate != null)
			{
				_ChangedDelegate();
			}
		}

		public event BorderChangedDelegate Changed
		{
			add
			{
				_ChangedDelegate = (BorderChangedDelegate)(Delegator.Add(_ChangedDelegate, value));
			}
			
			remove
			{
				_ChangedDelegate = (BorderChangedDelegate)(Delegator.Remove(_ChangedDelegate, value));
			}
		}
	} // class Border

	public class NullBorder : Border
	{
		public override void Paint(Graphics aGraphics, Rectangle aBounds)
		{
		}

		public override int Thickness
		{
			get
			{
				return 0;
			}

			// Assignments are ignored, so the thickness always reads 0.
			set
			{
			}
		}
	} // class NullBorder

	public class SolidBorder : Border
	{
		private Color _Color;
		private int _Thickness;

		public SolidBorder()
		{
			_Color = Color.Black;
			_Thickness = 1;
		}

		public SolidBorder(Color aColor)
		{
			_Color = aColor;
			_Thickness = 1;
		}

		public override void Paint(Graphics aGraphics, Rectangle aBounds)
		{
			// The pen uses the current color and thickness and is disposed once the rectangle is
			// drawn.
			using (Pen aPen = new Pen(_Color, _Thickness))
			{
				aGraphics.DrawRectangle(aPen, aBounds);
			}
		}

		/// <summary>
		/// Throws InvalidCastException unless the source is a SolidBorder; fields are set directly,
		/// so Changed is not raised.
		/// </summary>
		public override void Copy(Border aSource)
		{
			SolidBorder aSourceBorder = (SolidBorder)aSource;

			_Color = aSourceBorder._Color;
			_Thickness = aSourceBorder._Thickness;
		}

		public Color Color
		{
			get
			{
				return _Color;
			}

			// Raises Changed on every assignment, even when the color is the same.
			set
			{
				_Color = value;
				TriggerChanged();
			}
		}

		public override int Thickness
		{
			get
			{
				return _Thickness;
			}

			set
			{
				_Thickness = value;
				TriggerChanged();
			}
		}
	} // class SolidBorder
}
