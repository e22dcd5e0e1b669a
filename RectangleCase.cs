/*
 * Tests a Rectangle built on a RectangleCycle and logs its location and size events. Setup creates
 * the cycle and the rectangle, makes the rectangle the test object, clears the state's log and
 * subscribes four handlers for before and after location and size changes. TearDown removes those
 * handlers with matching delegates and releases both objects. Each handler adds a fixed-text entry
 * and ignores the old, new and delta values it receives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for RectangleCase.
	/// </summary>
	[IsAncestor()]
	public class RectangleCase : Case, ICaseEventLog
	{
		/// <summary>
		/// Set together with the cycle in Setup and cleared together with it in TearDown, so a
		/// non-null rectangle means the cycle is set too.
		/// </summary>
		private Rectangle			_Rectangle;
		private RectangleCycle		_RectangleCycle;

		private void RectangleBeforeLocationChangedHandler( Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta )
		{
			RectangleState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Rectangle Before Location Changed" ) );
		}

		private void RectangleAfterLocationChangedHandler( Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta )
		{
			RectangleState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Rectangle After Location Changed" ) );
		}
		private void RectangleBeforeSizeChangedHandler( Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta )
		{
			RectangleState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Rectangle Before Size Changed" ) );
		}

		private void RectangleAfterSizeChangedHandler( Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta )
		{
			RectangleState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Rectangle After Size Changed" ) );
		}
		public override Type StateType
		{
			get { return typeof(RectangleState); }
		}

		#region RectangleCase

		/// <summary>
		/// The handlers are subscribed only after the rectangle is built and the log cleared, so
		/// the log starts empty for this run.
		/// </summary>
		protected override void Setup()
		{
			_RectangleCycle = new RectangleCycle();

			_Rectangle = new Rectangle( _RectangleCycle );

			TestObject = _Rectangle;

			// TestObject is assigned before this line, which reads the log through RectangleState.
			RectangleState.EventLog.Entries.Clear();

			_RectangleCycle.BeforeLocationChanged += new RectangleBeforeLocationChangedDelegate( RectangleBeforeLocationChangedHandler );
			_RectangleCycle.AfterLocationChanged += new RectangleAfterLocationChangedDelegate( RectangleAfterLocationChangedHandler );

			_RectangleCycle.BeforeSizeChanged += new RectangleBeforeSizeChangedDelegate( RectangleBeforeSizeChangedHandler );
			_RectangleCycle.AfterSizeChanged += new RectangleAfterSizeChangedDelegate( RectangleAfterSizeChangedHandler );

		}

		/// <summary>
		/// The guard tests the rectangle but the body uses the cycle; both are set in Setup and
		/// cleared here.
		/// </summary>
		protected override void TearDown()
		{
			if( null != _Rectangle )
			{
				_RectangleCycle.BeforeLocationChanged -= new RectangleBeforeLocationChangedDelegate( RectangleBeforeLocationChangedHandler );
				_RectangleCycle.AfterLocationChanged -= new RectangleAfterLocationChangedDelegate( RectangleAfterLocationChangedHandler );

				_RectangleCycle.BeforeSizeChanged -= new RectangleBeforeSizeChangedDelegate( RectangleBeforeSizeChangedHandler );
				_RectangleCycle.AfterSizeChanged -= new RectangleAfterSizeChangedDelegate( RectangleAfterSizeChangedHandler );

				_RectangleCycle = null;
				_Rectangle = null;
			}
		}

		protected Rectangle Rectangle
		{
			get { return _Rectangle; }
		}

		/// <summary>
		/// Casts GetState's result, so this type must stay in line with StateType.
		/// </summary>
		protected RectangleState RectangleState
		{
			get
			{
				return (RectangleState) GetState();
			}
		}

		#endregion

        #region ICaseEventLog Members

		CaseEventLog ICaseEventLog.EventLog
		{
			get { return RectangleState.EventLog; }
		}

        #endregion
}
}
