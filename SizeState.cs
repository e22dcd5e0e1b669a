/*
 * Holds the width and height copied from a Size test object, together with an event log and an
 * exception message, for comparison. Extraction copies the values only when TestObject is a Size
 * and otherwise leaves earlier values in place. All four fields go through ISerializable under
 * matching keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;
using System.Runtime.Serialization;

namespace melriNo
{
	/// <summary>
	/// Summary description for SizeState.
	/// </summary>
	[Serializable]
	public class SizeState : CaseState, 
							 ISerializable,
							 IWidth,
							 IHeight,
							 ICaseEventLogEntryCollection,
							 IExceptionMessage
	{
		private int					_Width;
		private int					_Height;
		private CaseEventLog		_EventLog;
		/// <summary>
		/// Filled only through its setter; ExtractTestValues never writes it.
		/// </summary>
		private string				_ExceptionMessage;

		public SizeState()
			: base()
		{
			_EventLog = new CaseEventLog();

		}

		/// <summary>
		/// For any other test object type, width and height keep their earlier values, which are
		/// zero on a fresh state.
		/// </summary>
		public override void ExtractTestValues()
		{
			if( TestObject is Size )
			{
				Size lSize = (Size) TestObject;
				_Width = lSize.Width;
				_Height = lSize.Height;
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

		public CaseEventLog EventLog
		{
			get { return _EventLog; }
		}
		public string ExceptionMessage
		{
			get { return _ExceptionMessage; }
			set { _ExceptionMessage = value; }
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
		protected SizeState( SerializationInfo aInfo, StreamingContext aContext )
		{
			_Width  = (int) aInfo.GetValue("_Width",  typeof(int) );
			_Height = (int) aInfo.GetValue("_Height", typeof(int) );
			_EventLog = (CaseEventLog) aInfo.GetValue("_EventLog",typeof(CaseEventLog));
			_ExceptionMessage = (string) aInfo.GetValue("_ExceptionMessage",typeof(string));
		}

		public override void GetObjectData( SerializationInfo aInfo, StreamingContext aContext )
		{
			aInfo.AddValue("_Width", _Width );
			aInfo.AddValue("_Height", _Height );
			aInfo.AddValue("_EventLog",_EventLog);
			aInfo.AddValue("_ExceptionMessage",_ExceptionMessage);
		}

		#endregion

	}
}
