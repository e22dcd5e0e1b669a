/*
 * Records either the six bound values of a Rectangle or the flag of a RectangleIntersection,
 * chosen by the test object's runtime type. It also holds an event log and an exception message.
 * Only the branch for the matching type updates its fields, and the others keep their earlier
 * values. All nine fields go through ISerializable under matching keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;
using System.Runtime.Serialization;

namespace melriNo
{
	/// <summary>
	/// Summary description for RectangleState.
	/// </summary>
	[Serializable]
	public class RectangleState : CaseState, 
								  ISerializable,
								  ILeft,
								  ITop,
								  IRight,
								  IBottom,
								  IWidth,
								  IHeight,
								  IRectangleIntersects,
								  ICaseEventLogEntryCollection,
								  IExceptionMessage
	{
		private int						_Left;
		private int						_Top;
		private int						_Right;
		private int						_Bottom;
		private int						_Width;
		private int						_Height;
		/// <summary>
		/// Written only when the test object is a RectangleIntersection; otherwise it stays false
		/// or keeps its earlier value.
		/// </summary>
		private bool					_Intersects;
		private string					_ExceptionMessage;
		private CaseEventLog			_EventLog;

		public RectangleState()
			: base()
		{
			_EventLog = new CaseEventLog();
		}

		/// <summary>
		/// For example, a RectangleIntersection built with true sets the flag and leaves the six
		/// ints at zero on a fresh state. A Rectangle sets the six ints and leaves the flag alone.
		/// Any other type changes nothing.
		/// </summary>
		public override void ExtractTestValues()
		{
			if( TestObject is Rectangle )
			{
				Rectangle lRectangle = (Rectangle) TestObject;
				_Left = lRectangle.Left;
				_Top = lRectangle.Top;
				_Right = lRectangle.Right;
				_Bottom = lRectangle.Bottom;
				_Width = lRectangle.Width;
				_Height = lRectangle.Height;
			}
			else if( TestObject is RectangleIntersection )
			{
				RectangleIntersection lRectangleIntersection = (RectangleIntersection) TestObject;
				_Intersects = lRectangleIntersection.Intersects;
			}
		}

		bool IRectangleIntersects.Intersects
		{
			get
			{
				return _Intersects;
			}
		}

		int ILeft.Left
		{
			get
			{
				return _Left;
			}
		}
		int ITop.Top
		{
			get
			{
				return _Top;
			}
		}
		int IWidth.Width
		{
			get
			{
				return _Width;
			}
		}
		int IHeight.Height
		{
			get
			{
				return _Height;
			}
		}
		int IRight.Right
		{
			get
			{
				return _Right;
			}
		}
		int IBottom.Bottom
		{
			get
			{
				return _Bottom;
			}
		}
		/// <summary>
		/// Filled only through its setter; extraction never writes it.
		/// </summary>
		public string ExceptionMessage
		{
			get { return _ExceptionMessage; }
			set { _ExceptionMessage = value; }
		}

		public CaseEventLog EventLog
		{
			get { return _EventLog; }
		}
        #region ICaseEventLogEntryCollection Members

		CaseEventLogEntryCollection ICaseEventLogEntryCollection.Entries
		{
			get { return _EventLog.Entries; }
		}

        #endregion

		#region ISerializable Members

		/// <summary>
		/// Keys must match those in GetObjectData; a missing key makes GetValue throw
		/// SerializationException.
		/// </summary>
		protected RectangleState( SerializationInfo aInfo, StreamingContext aContext )
		{
			_Left   = (int) aInfo.GetValue("_Left"   , typeof(int) );
			_Top    = (int) aInfo.GetValue("_Top"    , typeof(int) );
			_Right  = (int) aInfo.GetValue("_Right"  , typeof(int) );
			_Bottom = (int) aInfo.GetValue("_Bottom" , typeof(int) );
			_Width  = (int) aInfo.GetValue("_Width"  , typeof(int) );
			_Height = (int) aInfo.GetValue("_Height" , typeof(int) );
			_Intersects = (bool) aInfo.GetValue("_Intersects", typeof(bool) );
			_ExceptionMessage = (string) aInfo.GetValue("_ExceptionMessage",typeof(string));
			_EventLog = (CaseEventLog) aInfo.GetValue("_EventLog", typeof(CaseEventLog) );
		}

		/// <summary>
		/// Writes all nine fields, including the flag that only one kind of test object sets.
		/// </summary>
		public override void GetObjectData( SerializationInfo aInfo, StreamingContext aContext )
		{
			aInfo.AddValue("_Left"   , _Left   );
			aInfo.AddValue("_Top"    , _Top    );
			aInfo.AddValue("_Right"  , _Right  );
			aInfo.AddValue("_Bottom" , _Bottom );
			aInfo.AddValue("_Width"  , _Width  );
			aInfo.AddValue("_Height" , _Height );
			aInfo.AddValue("_Intersects" , _Intersects);
			aInfo.AddValue("_ExceptionMessage",_ExceptionMessage);
			aInfo.AddValue("_EventLog", _EventLog );
		}

		#endregion

	}
}
