/*
 * Captures a snapshot of a control tree for later comparison: the test object's type name, its
 * bounds, colors sampled from a shared offscreen bitmap, and one nested state per child, built
 * recursively. It also owns the case's event log. ExtractTestValues fills the snapshot and needs
 * Offscreen and TestObject set first. The explicit interface members expose each value to
 * matchers, and custom serialization writes everything except the bitmap.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using UITestingFramework;

namespace melriNo
{
	[Serializable]
	public class ContainerCaseState : CaseState,
		ISerializable,
		IColorCollection,
		ILeft,
		ITop,
		IRight,
		IBottom,
		IWidth,
		IHeight,
		IContainerCaseStateCollection,
		ICaseEventLogEntryCollection
	{
		/// <summary>
		/// Shared by every child state and not serialized, so a deserialized state holds null here.
		/// </summary>
		private Bitmap _Offscreen;
		private RectangleColorSample _ColorSample;
		private int _Left;
		private int _Top;
		private int _Right;
		private int _Bottom;
		private int _Width;
		private int _Height;
		/// <summary>
		/// One state per child, in the order Children.Controls enumerates them; matchers pair
		/// children by this index.
		/// </summary>
		private ContainerCaseStateCollection _States;
		
		private string _ControlType;
	
		public ContainerCaseState() : base()
		{
			_States = new ContainerCaseStateCollection();
			_EventLog = new CaseEventLog();
		}
		
		public override void ExtractTestValues()
		{
			// Runtime type name of the test object; collection matchers pass it as the key when
			// comparing each child pair.
			_ControlType = TestObject.GetType().Name;
			
			#region Per-Control
			if (TestObject is Control)
			{
				Control tControl = (Control)TestObject;
				
				#region Sample
				// Sampling reads _Offscreen, so Offscreen must be set before this call.
				_ColorSample = new RectangleColorSample(tControl, _Offscreen);

				// Bounds that are not a Rectangle leave the six coordinates at their earlier
				// values, which are zero for a fresh state.
				if (((IBounds)tControl).Bounds is Rectangle)
				{
					Rectangle tRectangle = (Rectangle)(((IBounds)tControl).Bounds);
					_Left = tRectangle.Left;
					_Top = tRectangle.Top;
					_Right = tRectangle.Right;
					_Bottom = tRectangle.Bottom;
					_Width = tRectangle.Width;
					_Height = tRectangle.Height;
				}
				#endregion				
			}
			#endregion
			
			#region Children
			// Cleared first, so a second extraction replaces the children rather than appending to
			// them.
			_States.Clear();
			
			if (TestObject is IChildren)
			{
				IChildren tParent;
				ContainerCaseState tState;
				
				tParent = (IChildren)TestObject;
				
				// Each child gets a fresh state sharing this bitmap, and extracting it recurses
				// into that child's own children, so the whole subtree is captured.
				foreach (Control tChild in tParent.Children.Controls)
				{
					tState = new ContainerCaseState();
					tState.Offscreen = _Offscreen;
					tState.TestObject = tChild;
					tState.ExtractTestValues();
					
					_States.Add(tState);
				}
			}
			#endregion
		}
		
		public string ControlType
		{
			get
			{
				return _ControlType;
			}
		}
		
		public Bitmap Offscreen
		{
			get
			{
				return _Offscreen;
			}
			set
			{
				_Offscreen = value;
			}
		}
		
		private CaseEventLog _EventLog;
		
		public CaseEventLog EventLog
		{
			get
			{
				return _EventLog;
			}
		}

		#region IColorCollection Members

		ColorCollection IColorCollection.Colors
		{
			get
			{
				// A state whose test object was not a Control has no sample, so callers get an
				// empty collection instead of null.
				if (_ColorSample != null)
				{
					return _ColorSample.Colors;
				}
				
				return new ColorCollection();
			}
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
		
		#region IContainerCaseStateCollection Members

		ContainerCaseStateCollection IContainerCaseStateCollection.States
		{
			get
			{
				return _States;
			}
		}

		#endregion

		#region ICaseEventLogEntryCollection Members

		CaseEventLogEntryCollection ICaseEventLogEntryCollection.Entries
		{
			get
			{
				return _EventLog.Entries;
			}
		}

		#endregion

		#region Serialization
		/// <summary>
		/// Reads back exactly the keys written by GetObjectData; renaming a key on only one side
		/// makes GetValue throw a SerializationException.
		/// </summary>
		protected ContainerCaseState(SerializationInfo aInfo, StreamingContext aContext)
		{
			_EventLog = (CaseEventLog)aInfo.GetValue("_EventLog", typeof(CaseEventLog));
			
			_ColorSample = (RectangleColorSample)aInfo.GetValue("_ColorSample", typeof(RectangleColorSample));

			_States = (ContainerCaseStateCollection)aInfo.GetValue("_States", typeof(ContainerCaseStateCollection));

			_ControlType = (string)aInfo.GetValue("_ControlType", typeof(string));
			_Left = (int)aInfo.GetValue("_Left", typeof(int));
			_Top = (int)aInfo.GetValue("_Top", typeof(int));
			_Right = (int)aInfo.GetValue("_Right", typeof(int));
			_Bottom = (int)aInfo.GetValue("_Bottom", typeof(int));
			_Width = (int)aInfo.GetValue("_Width", typeof(int));
			_Height = (int)aInfo.GetValue("_Height", typeof(int));
		}
		
		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_EventLog", _EventLog);
			
			aInfo.AddValue("_ColorSample", _ColorSample);

			aInfo.AddValue("_States", _States);

			aInfo.AddValue("_ControlType", _ControlType);
			aInfo.AddValue("_Left", _Left);
			aInfo.AddValue("_Top", _Top);
			aInfo.AddValue("_Right", _Right);
			aInfo.AddValue("_Bottom", _Bottom);
			aInfo.AddValue("_Width", _Width);
			aInfo.AddValue("_Height", _Height);
		}
		#endregion
	}
}
