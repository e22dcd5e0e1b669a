/*
 * Records a snapshot of a test object for later comparison: its type name, edges and size, colour
 * samples from an offscreen bitmap, one nested state per child control, and the case's event log.
 * ExtractTestValues fills the snapshot and recurses through the children, handing each child state
 * the same bitmap. Values are read mostly through explicit interface members, and custom
 * serialization stores everything except the bitmap. XPButtonCaseStateCollection holds the child
 * states, rejects duplicates, and refills itself only after the whole object graph is
 * deserialized.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;

using UITestingFramework;

namespace melriNo
{
	[Serializable]
	public class XPButtonCaseState : CaseState, ISerializable, IColorCollection, ILeft, ITop, IRight, IBottom, IWidth, IHeight, ICaseEventLogEntryCollection, IControlTypeName, IXPButtonCaseStateCollection
	{
		/// <summary>
		/// Not serialized; must be set before ExtractTestValues, which passes it down to every
		/// child state.
		/// </summary>
		private Bitmap _Offscreen;
		
		private RectangleColorSample _ColorSample;

		private int _Left;
		private int _Top;
		private int _Right;
		private int _Bottom;
		private int _Width;
		private int _Height;

		private XPButtonCaseStateCollection _States = new XPButtonCaseStateCollection();
		
		private string _ControlTypeName;

		private CaseEventLog _EventLog = new CaseEventLog();

		public XPButtonCaseState() : base()
		{
		}

		public override void ExtractTestValues()
		{
			// Fails fast, naming the state's full type, when the case never assigned a test
			// object.
			if (base.TestObject == null)
			{
				throw new Exception(this.GetType().FullName + ".ExtractTestValues(): TestObject not assigned in the case.");
			}

			_ControlTypeName = base.TestObject.GetType().Name;

			// A non-control object gets no colour sample and leaves the edges at their earlier
			// values, zero on a fresh state.
			if (base.TestObject is Control)
			{
				Control lControl = (Control)base.TestObject;
				_ColorSample = new RectangleColorSample(lControl, _Offscreen);
				// Edges and sizes are copied only when the bounds are a Rectangle; any other
				// bounds type leaves them unchanged.
				if (((IBounds)lControl).Bounds is Rectangle)
				{
					Rectangle lBounds = (Rectangle)((IBounds)lControl).Bounds;
					_Left = lBounds.Left;
					_Top = lBounds.Top;
					_Right = lBounds.Right;
					_Bottom = lBounds.Bottom;
					_Width = lBounds.Width;
					_Height = lBounds.Height;
				}
			}

			// Cleared on every extraction so a repeated call does not keep child states from an
			// earlier run.
			_States.Clear();

			if (base.TestObject is IChildren)
			{
				// Each child must be a Control or the foreach cast throws InvalidCastException;
				// the recursion goes as deep as the child tree.
				foreach (Control lChild in ((IChildren)(base.TestObject)).Children.Controls)
				{
					XPButtonCaseState lState = new XPButtonCaseState();
					lState.Offscreen = _Offscreen;
					lState.TestObject = lChild;
					lState.ExtractTestValues();
					_States.Add(lState);
				}
			}
		}

		public string ControlType
		{
			get { return _ControlTypeName ; }
		}

		public System.Drawing.Bitmap Offscreen
		{
			get { return _Offscreen ; }
			set { _Offscreen = value ; }
		}

		public CaseEventLog EventLog
		{
			get { return _EventLog ; }
		}
		
		#region Interface Implementation

		ColorCollection IColorCollection.Colors
		{
			get
			{
				ColorCollection lReturnMe;
				// Returns an empty collection rather than null when no colour sample was taken.
				if (_ColorSample != null)
				{
					lReturnMe = _ColorSample.Colors;
				}
				else
				{
					lReturnMe = new ColorCollection();
				}
				return lReturnMe;
			}
		}

		CaseEventLogEntryCollection ICaseEventLogEntryCollection.Entries
		{
			get { return _EventLog.Entries ; }
		}
		
		int ILeft.Left
		{
			get { return _Left ; }
		}

		int ITop.Top
		{
			get { return _Top ; }
		}

		int IWidth.Width 
		{
			get { return _Width; }
		}

		int IHeight.Height
		{
			get { return _Height; }
		}

		int IRight.Right
		{
			get { return _Right ; }
		}

		int IBottom.Bottom
		{
			get { return _Bottom ; }
		}

		string IControlTypeName.Name
		{
			get { return _ControlTypeName ; }
		}

		XPButtonCaseStateCollection IXPButtonCaseStateCollection.States
		{
			get { return _States ; }
		}

		// SERIALIZATION
		protected XPButtonCaseState(SerializationInfo aInfo, StreamingContext aContext)
		{
			// Field initializers have already run, so these reads replace the fresh collection and
			// log; Offscreen stays null after deserializing.
			_ColorSample = (RectangleColorSample)aInfo.GetValue("_ColorSample", typeof(RectangleColorSample));
			_States = (XPButtonCaseStateCollection)aInfo.GetValue("_States", typeof(XPButtonCaseStateCollection));
			_EventLog = (CaseEventLog)aInfo.GetValue("_EventLog", typeof(CaseEventLog));
			// The key "_ControlType" differs from the field name and must match the key
			// GetObjectData writes.
			_ControlTypeName = (string)aInfo.GetValue("_ControlType", typeof(string));
			_Left = (int)aInfo.GetValue("_Left", typeof(int));
			_Top = (int)aInfo.GetValue("_Top", typeof(int));
			_Right = (int)aInfo.GetValue("_Right", typeof(int));
			_Bottom = (int)aInfo.GetValue("_Bottom", typeof(int));
			_Width = (int)aInfo.GetValue("_Width", typeof(int));
			_Height = (int)aInfo.GetValue("_Height", typeof(int));
		}

		public override void GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_ColorSample", _ColorSample);
			aInfo.AddValue("_States", _States);
			aInfo.AddValue("_EventLog", _EventLog);
			aInfo.AddValue("_ControlType", _ControlTypeName);
			aInfo.AddValue("_Left", _Left);
			aInfo.AddValue("_Top", _Top);
			aInfo.AddValue("_Right", _Right);
			aInfo.AddValue("_Bottom", _Bottom);
			aInfo.AddValue("_Width", _Width);
			aInfo.AddValue("_Height", _Height);
		}

		#endregion
	}

	/// <summary>
	/// Keeps child states in insertion order, which XPButtonCaseStateCollectionMatchStick relies on
	/// when it pairs two collections by index.
	/// </summary>
	[Serializable]
	public class XPButtonCaseStateCollection : System.Collections.CollectionBase, ISerializable, IDeserializationCallback
	{
		/// <summary>
		/// Holds the streamed items between the deserialization constructor and OnDeserialization,
		/// then is set to null.
		/// </summary>
		private System.Collections.ArrayList _StreamedInnerList;

		public XPButtonCaseStateCollection() : base()
		{
		}

		public void Add(XPButtonCaseState aXPButtonCaseState)
		{
			if (InnerList.Contains(aXPButtonCaseState)) throw new Exception(this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aXPButtonCaseState.GetType().Name));
			InnerList.Add(aXPButtonCaseState);
		}

		public void Remove(XPButtonCaseState aXPButtonCaseState)
		{
			if (!InnerList.Contains(aXPButtonCaseState)) throw new Exception(this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aXPButtonCaseState.GetType().Name));
			InnerList.Remove(aXPButtonCaseState);
		}

		public XPButtonCaseState this[int aIndex]
		{
			get { return (XPButtonCaseState)InnerList[aIndex]; }
		}

		#region Serialization Support

		protected XPButtonCaseStateCollection(SerializationInfo aInfo, StreamingContext aContext)
		{
			// Items are only stashed here; adding them waits for OnDeserialization, which runs
			// once the whole graph has been deserialized.
			_StreamedInnerList = (System.Collections.ArrayList)aInfo.GetValue("_StreamedInnerList", typeof(System.Collections.ArrayList));
		}

		void ISerializable.GetObjectData(SerializationInfo aInfo, StreamingContext aContext)
		{
			aInfo.AddValue("_StreamedInnerList", InnerList);
		}

		void IDeserializationCallback.OnDeserialization(object aSender)
		{
			foreach (XPButtonCaseState lState in _StreamedInnerList)
			{
				// Goes through Add, so a stream holding the same state twice throws during
				// deserialization.
				this.Add(lState);
			}
			_StreamedInnerList = null;
		}

		#endregion
	}
}
