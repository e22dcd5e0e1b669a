/*
 * Shared base for cases that test a Point driven by a PointCycle. A derived case calls one of the
 * CreatePointAndCycle overloads, which builds a new cycle, subscribes four handlers that log
 * before-change and after-change events for X and Y, and makes the new Point the test object.
 * TearDown unsubscribes those handlers, clears the event log and drops the point. The handlers
 * record fixed text only; the old, new and delta values they receive are not logged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for PointCase.
	/// </summary>
	[IsAncestor()]
	public class PointCase : Case, ICaseEventLog
	{
		/// <summary>
		/// Set by either overload; stays null if neither is called, and TearDown checks for that.
		/// </summary>
		private PointCycle		_PointCycle;
		private Point			_Point;

		/// <summary>
		/// Each handler ignores its arguments and adds one fixed-text entry per event.
		/// </summary>
		private void AfterXChangedHandler( Point aPoint, int aNewX, int aOldX, int aDelta )
		{
			PointState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Point After X Changed" ) );
		}
	
		private void AfterYChangedHandler( Point aPoint, int aNewY, int aOldY, int aDelta )
		{
			PointState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Point After Y Changed" ) );
		}
		private void BeforeXChangedHandler( Point aPoint, int aNewX, int aOldX, int aDelta )
		{
			PointState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Point Before X Changed" ) );
		}
		private void BeforeYChangedHandler( Point aPoint, int aNewY, int aOldY, int aDelta )
		{
			PointState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Point Before Y Changed" ) );
		}

		public override Type StateType
		{
			get { return typeof(PointState); }
		}

		protected PointState PointState
		{
			get
			{
				return (PointState) GetState();
			}
		}

		/// <summary>
		/// The handlers are subscribed before the Point is built on the cycle, so they are in place
		/// for any event raised through it.
		/// </summary>
		protected void CreatePointAndCycle()
		{

			_PointCycle = new PointCycle();


			_PointCycle.AfterXChanged += new PointAfterXChangedDelegate( AfterXChangedHandler );
			_PointCycle.AfterYChanged += new PointAfterYChangedDelegate( AfterYChangedHandler );

			_PointCycle.BeforeXChanged += new PointBeforeXChangedDelegate( BeforeXChangedHandler );
			_PointCycle.BeforeYChanged += new PointBeforeYChangedDelegate( BeforeYChangedHandler );
	
			_Point = new Point( _PointCycle );

			TestObject = _Point;
		}

		/// <summary>
		/// Same wiring as the parameterless overload, but the Point starts at the given
		/// coordinates.
		/// </summary>
		protected void CreatePointAndCycle( int aX, int aY )
		{
			_PointCycle = new PointCycle();

			_PointCycle.AfterXChanged += new PointAfterXChangedDelegate( AfterXChangedHandler );
			_PointCycle.AfterYChanged += new PointAfterYChangedDelegate( AfterYChangedHandler );

			_PointCycle.BeforeXChanged += new PointBeforeXChangedDelegate( BeforeXChangedHandler );
			_PointCycle.BeforeYChanged += new PointBeforeYChangedDelegate( BeforeYChangedHandler );

			_Point = new Point( aX, aY, _PointCycle );

			TestObject = _Point;
		}
		/// <summary>
		/// The null check lets TearDown run even when no overload was called. The log is cleared in
		/// every case.
		/// </summary>
		protected override void TearDown()
		{
			if( null != _PointCycle )
			{
				_PointCycle.AfterXChanged -= new PointAfterXChangedDelegate( AfterXChangedHandler );
				_PointCycle.AfterYChanged -= new PointAfterYChangedDelegate( AfterYChangedHandler );

				_PointCycle.BeforeXChanged -= new PointBeforeXChangedDelegate( BeforeXChangedHandler );
				_PointCycle.BeforeYChanged -= new PointBeforeYChangedDelegate( BeforeYChangedHandler );

				_PointCycle = null;
			}
			PointState.EventLog.Entries.Clear();
			_Point = null;
		}

		protected Point Point
		{
			get { return _Point; }
		}

        #region ICaseEventLog Members
		CaseEventLog ICaseEventLog.EventLog
		{
			get { return PointState.EventLog; }
		}

        #endregion
}
}
