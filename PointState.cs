/*
 * Holds the X and Y copied from a Point test object, together with an event log and an exception
 * message, for comparison. Extraction copies the coordinates only when TestObject is a Point and
 * otherwise leaves them as they were. All four fields go through ISerializable under matching
 * keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;
using System.Runtime.Serialization;

namespace melriNo
{
	/// <summary>
	/// Summary description for PointState.
	/// </summary>
	[Serializable]
	public class PointState : CaseState, 
							  ISerializable,
							  IX,
							  IY,
							  ICaseEventLogEntryCollection,
							  IExceptionMessage
	{
		private int					_X;
		private int					_Y;
		private CaseEventLog		_EventLog;
		/// <summary>
		/// Filled only through its setter; ExtractTestValues does not touch it.
		/// </summary>
		private string				_ExceptionMessage;
		public PointState()
			: base()
		{
			_EventLog = new CaseEventLog();

		}

		/// <summary>
		/// For any test object other than a Point, X and Y keep their earlier values, which are
		/// zero on a fresh state.
		/// </summary>
		public override void ExtractTestValues()
		{
			if( TestObject is Point )
			{
				Point lPoint = (Point) TestObject;
				_X = lPoint.X;
				_Y = lPoint.Y;
			}
		}

		int IX.X
		{
			get
			{
				return _X;
			}
		}

		int IY.Y
		{
			get
			{
				return _Y;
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
		protected PointState( SerializationInfo aInfo, StreamingContext aContext )
		{
			_X = (int) aInfo.GetValue("_X", typeof(int) );
			_Y = (int) aInfo.GetValue("_Y", typeof(int) );
			_EventLog = (CaseEventLog) aInfo.GetValue("_EventLog",typeof(CaseEventLog));
			_ExceptionMessage = (string) aInfo.GetValue("_ExceptionMessage",typeof(string));
		}

		public override void GetObjectData( SerializationInfo aInfo, StreamingContext aContext )
		{
			aInfo.AddValue("_X", _X );
			aInfo.AddValue("_Y", _Y );
			aInfo.AddValue("_EventLog",_EventLog);
			aInfo.AddValue("_ExceptionMessage",_ExceptionMessage);
		}

        #endregion
    }
}
