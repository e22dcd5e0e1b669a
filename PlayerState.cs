/*
 * Records a snapshot of a control under test for comparison: its type name, a colour sample taken
 * from a shared offscreen bitmap, its bounds, and one nested state for each child control.
 * ExtractTestValues needs TestObject set, and it needs Offscreen assigned before it runs because
 * the colour sample is built from that bitmap. Each child state is handed the same bitmap before
 * it extracts, so the recursion reaches every nesting level. Matchers read the values through the
 * explicit interface properties. Every field except the bitmap is written and read through
 * ISerializable under fixed keys.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using UITestingFramework;

namespace melriNo
{
	/// <summary>
	/// Summary description for PlayerState.
	/// </summary>
	[Serializable]
	public class PlayerState : CaseState, 
							   ISerializable, 
							   IColorCollection,
							   ILeft,
							   ITop,
							   IRight,
							   IBottom,
							   IWidth,
							   IHeight,
							   ICaseEventLogEntryCollection,
							   IControlTypeName,
							   IPlayerStateCollection
	{
		/// <summary>
		/// Not written by GetObjectData, so a deserialized state has no bitmap.
		/// </summary>
		private Bitmap					_Offscreen;
		/// <summary>
		/// Stays null until ExtractTestValues sees a Control; until then the Colors property
		/// returns a new empty collection.
		/// </summary>
		private RectangleColorSample	_ColorSample;
		private int						_Left;
		private int						_Top;
		private int						_Right;
		private int						_Bottom;
		private int						_Width;
		private int						_Height;
		/// <summary>
		/// Child states in the order the children's Controls collection lists them.
		/// </summary>
		private PlayerStateCollection	_States;
		private string					_ControlTypeName;
		private CaseEventLog			_EventLog;

		/// <summary>
		/// Both collections are created here, so States and EventLog are never null on a newly
		/// built instance.
		/// </summary>
		public PlayerState()
			: base()
		{
			_States = new PlayerStateCollection();
			_EventLog = new CaseEventLog();
		}

		/// <summary>
		/// Throws when TestObject is null. A test object that is not a Control keeps its earlier
		/// colour and bound values, which are null and zero on a fresh state.
		/// </summary>
		public override void ExtractTestValues()
		{
			if( null == TestObject )
				throw new Exception( GetType().FullName + ".ExtractTestValues(): TestObject not assigned in the case." );

			// Store the ControlType
			_ControlTypeName = TestObject.GetType().Name;

			if( TestObject is Control )
			{
				Control lControl = (Control) TestObject;

				_ColorSample = new RectangleColorSample( lControl, _Offscreen);

				// The control must implement IBounds or this cast throws. The six values are
				// copied only when Bounds is a Rectangle; otherwise they keep their earlier
				// values.
				if( ((IBounds) lControl).Bounds is Rectangle )
				{
					Rectangle lBounds = (Rectangle) ((IBounds) lControl).Bounds;
					_Left = lBounds.Left;
					_Top = lBounds.Top;
					_Right = lBounds.Right;
					_Bottom = lBounds.Bottom;
					_Width = lBounds.Width;
					_Height = lBounds.Height;
				}
			}

			// Cleared first so that calling extraction again replaces the child states instead of
			// adding a second set.
			_States.Clear();
			if( TestObject is IChildren )
			{
				// Each element is cast to Control as it is read. Each child gets a fresh state, so
				// Add's duplicate check never trips here.
				foreach( Control lControl in ((IChildren) TestObject).Children.Controls )
				{
					PlayerState lState = new PlayerState();

					// Must come before ExtractTestValues, which builds the child's colour sample
					// from this bitmap.
					lState.Offscreen = _Offscreen;

					lState.TestObject = lControl;

					lState.ExtractTestValues();

					_States.Add(lState);
				}
			}
		}

		public string ControlType
		{
			get { return _ControlTypeName; }
		}

		public Bitmap Offscreen
		{
			get { return _Offscreen; }
			set { _Offscreen = value; }
		}

		public CaseEventLog EventLog
		{
			get { return _EventLog; }
		}

        #region IColorCollection Members

		/// <summary>
		/// Returns an empty collection rather than null when nothing was sampled.
		/// </summary>
		ColorCollection IColorCollection.Colors
		{
			get
			{
				if( null != _ColorSample )
					return _ColorSample.Colors;
				else
					return new ColorCollection();
			}
		}

        #endregion
        #region ICaseEventLogEntryCollection Members

		CaseEventLogEntryCollection ICaseEventLogEntryCollection.Entries
		{
			get { return _EventLog.Entries; }
		}

        #endregion
        #region ILeft Members

		int ILeft.Left
		{
			get
			{
				return _Left;
			}
		}

        #endregion
        #region ITop Members

		int ITop.Top
		{
			get
			{
				return _Top;
			}
		}

        #endregion
        #region IWidth Members

		int IWidth.Width
		{
			get
			{
				return _Width;
			}
		}

        #endregion
        #region IHeight Members

		int IHeight.Height
		{
			get
			{
				return _Height;
			}
		}

        #endregion
        #region IRight Members

		int IRight.Right
		{
			get
			{
				return _Right;
			}
		}

        #endregion
        #region IBottom Members

		int IBottom.Bottom
		{
			get
			{
				return _Bottom;
			}
		}

        #endregion
        #region IControlTypeName Members

		string IControlTypeName.Name
		{
			get
			{
				return _ControlTypeName;
			}
		}

        #endregion
        #region IPlayerStateCollection Members

		PlayerStateCollection IPlayerStateCollection.States
		{
			get
			{
				return _States;
			}
		}

        #endregion

		#region ISerializable Members

		/// <summary>
		/// Keys must match those in GetObjectData; GetValue throws SerializationException for a
		/// missing key. The type name is read from "_ControlType", not "_ControlTypeName".
		/// Offscreen is not restored.
		/// </summary>
		protected PlayerState( SerializationInfo aInfo, StreamingContext aContext )
			: base()
		{
			_ColorSample = (RectangleColorSample) aInfo.GetValue("_ColorSample", typeof(RectangleColorSample) );
			_States = (PlayerStateCollection) aInfo.GetValue("_States", typeof(PlayerStateCollection) );
			_EventLog = (CaseEventLog) aInfo.GetValue("_EventLog", typeof(CaseEventLog) );
			_ControlTypeName = (string) aInfo.GetValue("_ControlType", typeof(string) );
			_Left       = (int) aInfo.GetValue("_Left",       typeof(int) );
			_Top        = (int) aInfo.GetValue("_Top",        typeof(int) );
			_Right      = (int) aInfo.GetValue("_Right",      typeof(int) );
			_Bottom     = (int) aInfo.GetValue("_Bottom",     typeof(int) );
			_Width      = (int) aInfo.GetValue("_Width",      typeof(int) );
			_Height     = (int) aInfo.GetValue("_Height",     typeof(int) );
		}

		/// <summary>
		/// Writes ten values. The bitmap is left out, and the type name goes under the key
		/// "_ControlType" that the constructor reads.
		/// </summary>
		public override void GetObjectData( SerializationInfo aInfo, StreamingContext aContext )
		{
			aInfo.AddValue("_ColorSample",_ColorSample);
			aInfo.AddValue("_States",     _States);
			aInfo.AddValue("_EventLog",   _EventLog);
			aInfo.AddValue("_ControlType",_ControlTypeName);
			aInfo.AddValue("_Left",       _Left);
			aInfo.AddValue("_Top",        _Top);
			aInfo.AddValue("_Right",      _Right);
			aInfo.AddValue("_Bottom",     _Bottom);
			aInfo.AddValue("_Width",      _Width);
			aInfo.AddValue("_Height",     _Height);
		}

		#endregion

	}
}
