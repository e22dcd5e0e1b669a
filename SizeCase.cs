/*
 * Shared base for cases that test a Size driven by a SizeCycle. A derived case calls one of the
 * CreateSizeAndCycle overloads, which makes a new cycle, subscribes four handlers that log
 * before-change and after-change events for width and height, and makes the new Size the test
 * object. TearDown unsubscribes the handlers when a cycle exists, then always clears the SizeState
 * log and drops the size. The handlers log fixed text and ignore the values they receive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for SizeCase.
	/// </summary>
	[IsAncestor()]
	public class SizeCase : Case, ICaseEventLog
	{
		/// <summary>
		/// Stays null until an overload runs; TearDown checks it before unsubscribing.
		/// </summary>
		private SizeCycle		_SizeCycle;
		private Size			_Size;

		/// <summary>
		/// Each handler adds one entry per event and discards its arguments.
		/// </summary>
		private void AfterWidthChangedHandler( Size aSize, int aNewWidth, int aOldWidth, int aDelta )
		{
			SizeState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Size After Width Changed" ) );
		}

		private void AfterHeightChangedHandler( Size aSize, int aNewHeight, int aOldHeight, int aDelta )
		{
			SizeState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Size After Height Changed" ) );
		}
		private void BeforeWidthChangedHandler( Size aSize, int aNewWidth, int aOldWidth, int aDelta )
		{
			SizeState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Size Before Width Changed" ) );
		}
		private void BeforeHeightChangedHandler( Size aSize, int aNewHeight, int aOldHeight, int aDelta )
		{
			SizeState.EventLog.Entries.Add(
				new CaseEventLogEntry(
				"Size Before Height Changed" ) );
		}

		public override Type StateType
		{
			get { return typeof(SizeState); }
		}

		protected SizeState SizeState
		{
			get
			{
				return (SizeState) GetState();
			}
		}

		/// <summary>
		/// The handlers are attached before the Size is built on the cycle, so they are in place
		/// for any event raised through it.
		/// </summary>
		protected void CreateSizeAndCycle()
		{
			_SizeCycle = new SizeCycle();

			_SizeCycle.AfterWidthChanged += new SizeAfterWidthChangedDelegate( AfterWidthChangedHandler );
			_SizeCycle.AfterHeightChanged += new SizeAfterHeightChangedDelegate( AfterHeightChangedHandler );

			_SizeCycle.BeforeWidthChanged += new SizeBeforeWidthChangedDelegate( BeforeWidthChangedHandler );
			_SizeCycle.BeforeHeightChanged += new SizeBeforeHeightChangedDelegate( BeforeHeightChangedHandler );

			_Size = new Size( _SizeCycle );

			TestObject = _Size;
		}

		/// <summary>
		/// Same wiring as the parameterless overload, but the Size starts with the given width and
		/// height.
		/// </summary>
		protected void CreateSizeAndCycle( int aWidth, int aHeight )
		{
			_SizeCycle = new SizeCycle();

			_SizeCycle.AfterWidthChanged += new SizeAfterWidthChangedDelegate( AfterWidthChangedHandler );
			_SizeCycle.AfterHeightChanged += new SizeAfterHeightChangedDelegate( AfterHeightChangedHandler );

			_SizeCycle.BeforeWidthChanged += new SizeBeforeWidthChangedDelegate( BeforeWidthChangedHandler );
			_SizeCycle.BeforeHeightChanged += new SizeBeforeHeightChangedDelegate( BeforeHeightChangedHandler );

			_Size = new Size(aWidth, aHeight, _SizeCycle );

			TestObject = _Size;
		}
		/// <summary>
		/// Safe to reach without a prior create call because of the null check; the log clear below
		/// runs either way.
		/// </summary>
		protected override void TearDown()
		{
			if( null != _SizeCycle )
			{
				_SizeCycle.AfterWidthChanged -= new SizeAfterWidthChangedDelegate( AfterWidthChangedHandler );
				_SizeCycle.AfterHeightChanged -= new SizeAfterHeightChangedDelegate( AfterHeightChangedHandler );

				_SizeCycle.BeforeWidthChanged -= new SizeBeforeWidthChangedDelegate( BeforeWidthChangedHandler );
				_SizeCycle.BeforeHeightChanged -= new SizeBeforeHeightChangedDelegate( BeforeHeightChangedHandler );

				_SizeCycle = null;
			}
			// Clears the state's log after unsubscribing, so no handler can add to it afterwards.
			SizeState.EventLog.Entries.Clear();
			_Size = null;
		}

		protected Size Size
		{
			get { return _Size; }
		}

        #region ICaseEventLog Members
		CaseEventLog ICaseEventLog.EventLog
		{
			get { return SizeState.EventLog; }
		}

        #endregion
}
}
