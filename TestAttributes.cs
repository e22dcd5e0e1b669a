using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for BasicAttribute.
	/// </summary>
	public class BasicAttribute : Attribute
	{

		/// <summary>
		/// A marker attribute with no data, and its meaning lies only in code that looks for it.
		/// </summary>
		public BasicAttribute()
			: base()
		{
		}
	
	}

	/// <summary>
	/// Summary description for CycleAttribute.
	/// </summary>
	public class CycleAttribute : Attribute
	{

		public CycleAttribute()
			: base()
		{
		}

	}

	/// <summary>
	/// Summary description for XYAttribute.
	/// </summary>
	public class XYAttribute : Attribute
	{
		public XYAttribute()
			: base()
		{			
		}
	}

	/// <summary>
	/// Summary description for ExceptionAttribute.
	/// </summary>
	public class ExceptionAttribute : Attribute
	{
		public ExceptionAttribute() : base()
		{
		}

	}


}
