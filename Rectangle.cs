/*
 * Models a mutable integer rectangle as a top-left Point plus a non-negative Size, and reports
 * moves and resizes through optional event hubs: RectangleCycle for the rectangle and SizeCycle
 * for a Size. The rectangle subscribes to its own location point's cycle and, when it is given a
 * RectangleCycle, to its size's cycle, turning each single-axis change into a whole-Point or
 * whole-Size event. Bulk setters and Copy raise guard flags so those per-axis handlers stay quiet,
 * and one combined Before/After pair is raised instead. A SizingAnchor records which edge stays
 * fixed when Width or Height changes. Corner points other than the top-left are created on first
 * access and write their changes back into the location.
 */
using System;
using System.Drawing;

namespace melriNo {
	public class Rectangle : Bounds, IRectangleCycle {
		/// <summary>
		/// Top-left corner, and the only stored position; Left, Top, Right, Bottom and the corner
		/// getters are all derived from it and _Size.
		/// </summary>
		Point _Location;
		/// <summary>
		/// Cached corner points, created lazily by their getters. Nothing in this class refreshes
		/// them after creation, so their coordinates reflect the rectangle at first access plus any
		/// writes made through them.
		/// </summary>
		Point _TopRight;
		Point _BottomRight;
		Point _BottomLeft;
		Size _Size;
		SizingAnchor _SizingAnchor;
		/// <summary>
		/// Null unless one of the RectangleCycle constructors was used; every event-raising path
		/// checks it first.
		/// </summary>
		RectangleCycle _Cycle;
		
		/// <summary>
		/// Raised while a whole-value write is in progress, so the per-axis location and size
		/// handlers neither move the anchor nor forward duplicate events.
		/// </summary>
		bool _SettingLocation;
		bool _SettingSize;
		
		/// <summary>
		/// Works on a clone of the first rectangle, so neither argument is changed.
		/// </summary>
		public static Rectangle Union(Rectangle aRectangle1, Rectangle aRectangle2) {
			Rectangle lRectangle = aRectangle1.Clone();
			lRectangle.Union(aRectangle2);
			
			return lRectangle;
		}
		
		public static Rectangle Intersection(Rectangle aRectangle1, Rectangle aRectangle2) {
			Rectangle lRectangle = aRectangle1.Clone();
			lRectangle.Intersection(aRectangle2);
			
			return lRectangle;
		}
		
		/// <summary>
		/// With no RectangleCycle, the size gets no SizeCycle, so width and height changes are
		/// never forwarded. The location handlers are still attached because they keep the sizing
		/// anchor up to date.
		/// </summary>
		public Rectangle() {
			_SizingAnchor = new SizingAnchor();
			
			PointCycle lPointCycle = new PointCycle();
			lPointCycle.BeforeXChanged += new PointBeforeXChangedDelegate(LocationBeforeXChangedHandler);
			lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(LocationAfterXChangedHandler);
			lPointCycle.BeforeYChanged += new PointBeforeYChangedDelegate(LocationBeforeYChangedHandler);
			lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(LocationAfterYChangedHandler);
			
			_Location = new Point(lPointCycle);
			_Size = new Size();
		}
		
		public Rectangle(int aX, int aY, int aWidth, int aHeight) {
			_SizingAnchor = new SizingAnchor();
			
			PointCycle lPointCycle = new PointCycle();
			lPointCycle.BeforeXChanged += new PointBeforeXChangedDelegate(LocationBeforeXChangedHandler);
			lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(LocationAfterXChangedHandler);
			lPointCycle.BeforeYChanged += new PointBeforeYChangedDelegate(LocationBeforeYChangedHandler);
			lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(LocationAfterYChangedHandler);
			
			_Location = new Point(aX, aY, lPointCycle);
			_Size = new Size(aWidth, aHeight);
		}
		
		/// <summary>
		/// Only this constructor and the next one wire the size's cycle, because the size handlers
		/// exist just to forward to _Cycle.
		/// </summary>
		public Rectangle(RectangleCycle aCycle) {
			_Cycle = aCycle;
			_SizingAnchor = new SizingAnchor();
			
			PointCycle lPointCycle = new PointCycle();
			lPointCycle.BeforeXChanged += new PointBeforeXChangedDelegate(LocationBeforeXChangedHandler);
			lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(LocationAfterXChangedHandler);
			lPointCycle.BeforeYChanged += new PointBeforeYChangedDelegate(LocationBeforeYChangedHandler);
			lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(LocationAfterYChangedHandler);
			
			_Location = new Point(lPointCycle);
			
			SizeCycle lSizeCycle = new SizeCycle();
			lSizeCycle.BeforeWidthChanged += new SizeBeforeWidthChangedDelegate(BeforeWidthChangedHandler);
			lSizeCycle.AfterWidthChanged += new SizeAfterWidthChangedDelegate(AfterWidthChangedHandler);
			lSizeCycle.BeforeHeightChanged += new SizeBeforeHeightChangedDelegate(BeforeHeightChangedHandler);
			lSizeCycle.AfterHeightChanged += new SizeAfterHeightChangedDelegate(AfterHeightChangedHandler);
			
			_Size = new Size(lSizeCycle);
		}
		
		public Rectangle(int aX, int aY, int aWidth, int aHeight, RectangleCycle aCycle) {
			_Cycle = aCycle;
			_SizingAnchor = new SizingAnchor();
			
			PointCycle lPointCycle = new PointCycle();
			lPointCycle.BeforeXChanged += new PointBeforeXChangedDelegate(LocationBeforeXChangedHandler);
			lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(LocationAfterXChangedHandler);
			lPointCycle.BeforeYChanged += new PointBeforeYChangedDelegate(LocationBeforeYChangedHandler);
			lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(LocationAfterYChangedHandler);
			
			_Location = new Point(aX, aY, lPointCycle);
			
			SizeCycle lSizeCycle = new SizeCycle();
			lSizeCycle.BeforeWidthChanged += new SizeBeforeWidthChangedDelegate(BeforeWidthChangedHandler);
			lSizeCycle.AfterWidthChanged += new SizeAfterWidthChangedDelegate(AfterWidthChangedHandler);
			lSizeCycle.BeforeHeightChanged += new SizeBeforeHeightChangedDelegate(BeforeHeightChangedHandler);
			lSizeCycle.AfterHeightChanged += new SizeAfterHeightChangedDelegate(AfterHeightChangedHandler);
			
			_Size = new Size(aWidth, aHeight, lSizeCycle);
		}
		
		/// <summary>
		/// Copies position and size but not the source's cycle or anchor. The location handlers are
		/// attached only after the copy, so copying cannot touch the fresh anchor, which stays at
		/// top-left.
		/// </summary>
		public Rectangle(Rectangle aRectangle) {
			_SizingAnchor = new SizingAnchor();
			
			PointCycle lPointCycle = new PointCycle();
			_Location = new Point(lPointCycle);
			_Size = new Size();
			
			_Location.Copy(aRectangle.Location);
			_Size.Copy(aRectangle.Size);
			
			lPointCycle.BeforeXChanged += new PointBeforeXChangedDelegate(LocationBeforeXChangedHandler);
			lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(LocationAfterXChangedHandler);
			lPointCycle.BeforeYChanged += new PointBeforeYChangedDelegate(LocationBeforeYChangedHandler);
			lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(LocationAfterYChangedHandler);
		}
		
		/// <summary>
		/// A direct write to the location's X outside a guarded setter anchors the left edge, so a
		/// later Width change keeps Left fixed. The single-axis change is rebuilt as whole points:
		/// X 4 to 9 at Y 2 gives new (9,2), old (4,2) and delta (5,0).
		/// </summary>
		void LocationBeforeXChangedHandler(Point aPoint, int aNewX, int aOldX, int aDelta) {
			if(!_SettingLocation) {
				_SizingAnchor.Left = true;
			
				if(_Cycle != null) {
					Point lNewLocation = new Point(aNewX, _Location.Y);
					Point lOldLocation = new Point(aOldX, _Location.Y);
					Point lDelta = new Point(aDelta, 0);
					
					_Cycle.TriggerBeforeLocationChanged(this, lNewLocation, lOldLocation, lDelta);
				}
			}
		}
		
		/// <summary>
		/// Unlike the Before handler, this leaves the anchor alone; it only forwards the change
		/// with the same whole-point shape.
		/// </summary>
		void LocationAfterXChangedHandler(Point aPoint, int aNewX, int aOldX, int aDelta) {
			if(!_SettingLocation && _Cycle != null) {
				Point lNewLocation = new Point(aNewX, _Location.Y);
				Point lOldLocation = new Point(aOldX, _Location.Y);
				Point lDelta = new Point(aDelta, 0);
				
				_Cycle.TriggerAfterLocationChanged(this, lNewLocation, lOldLocation, lDelta);
			}
		}
		
		/// <summary>
		/// Same as the X handler for the vertical axis: anchors the top edge and forwards a delta
		/// of (0, dy).
		/// </summary>
		void LocationBeforeYChangedHandler(Point aPoint, int aNewY, int aOldY, int aDelta) {
			if(!_SettingLocation) {
				_SizingAnchor.Top = true;
			
				if(_Cycle != null) {
					Point lNewLocation = new Point(_Location.X, aNewY);
					Point lOldLocation = new Point(_Location.X, aOldY);
					Point lDelta = new Point(0, aDelta);
					
					_Cycle.TriggerBeforeLocationChanged(this, lNewLocation, lOldLocation, lDelta);
				}
			}
		}
		
		void LocationAfterYChangedHandler(Point aPoint, int aNewY, int aOldY, int aDelta) {
			if(!_SettingLocation && _Cycle != null) {
				Point lNewLocation = new Point(_Location.X, aNewY);
				Point lOldLocation = new Point(_Location.X, aOldY);
				Point lDelta = new Point(0, aDelta);
				
				_Cycle.TriggerAfterLocationChanged(this, lNewLocation, lOldLocation, lDelta);
			}
		}

		/// <summary>
		/// Moving the top-right corner horizontally keeps the width and slides the left edge: with
		/// width 20, X set to 50 puts Location.X at 30. The anchor is set after writing X, because
		/// that write can pass through the location handler, which anchors Left.
		/// </summary>
		void TopRightAfterXChangedHandler(Point aPoint, int aNewX, int aOldX, int aDelta) {
			_Location.X = _TopRight.X - _Size.Width;
			_SizingAnchor.Right = true;
		}
		
		/// <summary>
		/// The top-right corner shares its Y with the top edge, so Y is copied straight across.
		/// </summary>
		void TopRightAfterYChangedHandler(Point aPoint, int aNewY, int aOldY, int aDelta) {
			_Location.Y = _TopRight.Y;
		}
		
		/// <summary>
		/// The right edge moves with the width unchanged, exactly as in the top-right handler.
		/// </summary>
		void BottomRightAfterXChangedHandler(Point aPoint, int aNewX, int aOldX, int aDelta) {
			_Location.X = _BottomRight.X - _Size.Width;
			_SizingAnchor.Right = true;
		}
		
		/// <summary>
		/// The top is placed one height above the new bottom: height 15 and Y 40 give Location.Y
		/// 25. Bottom is anchored afterwards for the same ordering reason as Right.
		/// </summary>
		void BottomRightAfterYChangedHandler(Point aPoint, int aNewY, int aOldY, int aDelta) {
			_Location.Y = _BottomRight.Y - _Size.Height;
			_SizingAnchor.Bottom = true;
		}
		
		/// <summary>
		/// The bottom-left X is the left edge itself, so no width arithmetic is needed.
		/// </summary>
		void BottomLeftAfterXChangedHandler(Point aPoint, int aNewX, int aOldX, int aDelta) {
			_Location.X = _BottomLeft.X;
		}
		
		void BottomLeftAfterYChangedHandler(Point aPoint, int aNewY, int aOldY, int aDelta) {
			_Location.Y = _BottomLeft.Y - _Size.Height;
			_SizingAnchor.Bottom = true;
		}
		
		/// <summary>
		/// Forwards a width change as a whole Size with the current height: width 10 to 14 at
		/// height 6 gives new (14,6), old (10,6) and delta (4,0).
		/// </summary>
		void BeforeWidthChangedHandler(Size aSize, int aNewWidth, int aOldWidth, int aDelta) {
			if(!_SettingSize && _Cycle != null) {
				Size lNewSize = new Size(aNewWidth, _Size.Height);
				Size lOldSize = new Size(aOldWidth, _Size.Height);
				Size lDelta = new Size(aDelta, 0);
				
				_Cycle.TriggerBeforeSizeChanged(this, lNewSize, lOldSize, lDelta);
			}
		}
		
		void AfterWidthChangedHandler(Size aSize, int aNewWidth, int aOldWidth, int aDelta) {
			if(!_SettingSize && _Cycle != null) {
				Size lNewSize = new Size(aNewWidth, _Size.Height);
				Size lOldSize = new Size(aOldWidth, _Size.Height);
				Size lDelta = new Size(aDelta, 0);
				
				_Cycle.TriggerAfterSizeChanged(this, lNewSize, lOldSize, lDelta);
			}
		}
		
		/// <summary>
		/// The height counterpart of the width handlers, keeping the current width and giving a
		/// delta of (0, dh).
		/// </summary>
		void BeforeHeightChangedHandler(Size aSize, int aNewHeight, int aOldHeight, int aDelta) {
			if(!_SettingSize && _Cycle != null) {
				Size lNewSize = new Size(_Size.Width, aNewHeight);
				Size lOldSize = new Size(_Size.Width, aOldHeight);
				Size lDelta = new Size(0, aDelta);
				
				_Cycle.TriggerBeforeSizeChanged(this, lNewSize, lOldSize, lDelta);
			}
		}
		
		void AfterHeightChangedHandler(Size aSize, int aNewHeight, int aOldHeight, int aDelta) {
			if(!_SettingSize && _Cycle != null) {
				Size lNewSize = new Size(_Size.Width, aNewHeight);
				Size lOldSize = new Size(_Size.Width, aOldHeight);
				Size lDelta = new Size(0, aDelta);
				
				_Cycle.TriggerAfterSizeChanged(this, lNewSize, lOldSize, lDelta);
			}
		}
		
		/// <summary>
		/// True when either horizontal edge of aRectangle falls inside [aLeft, aRight] as
		/// IntegerRange.Contains judges it. One call cannot detect a rectangle that encloses the
		/// range, so Intersects calls it both ways.
		/// </summary>
		bool XIntersects(int aLeft, int aRight, Rectangle aRectangle) {
			IntegerRange lXRange = new IntegerRange(aLeft, aRight);
			
			if(lXRange.Contains(aRectangle.Left) || lXRange.Contains(aRectangle.Right)) {
				return true;
			}
			
			return false;
		}

		bool YIntersects(int aTop, int aBottom, Rectangle aRectangle) {
			IntegerRange lYRange = new IntegerRange(aTop, aBottom);
			
			if(lYRange.Contains(aRectangle.Top) || lYRange.Contains(aRectangle.Bottom)) {
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Clips this rectangle's X span to the other one. For this 0..10 and other 5..15, Left 5
		/// is inside, so Low becomes 5; 15 is outside, so High stays 10. When the other spans past
		/// both sides, no branch changes the range and it stays 0..10. Only a fully disjoint span
		/// is replaced by a default range, which Intersection tests through IsEmpty.
		/// </summary>
		IntegerRange CalculateIntersectingXRange(Rectangle aRectangle) {
			IntegerRange lXRange = new IntegerRange(Left, Right);
			
			if(lXRange.Contains(aRectangle.Left)) {
				lXRange.Low = aRectangle.Left;
				
				if(lXRange.Contains(aRectangle.Right)) {
					lXRange.High = aRectangle.Right;
				} else {
					lXRange.High = Right;
				}
			} else if(lXRange.Contains(aRectangle.Right)) {
				lXRange.Low = Left;
				lXRange.High = aRectangle.Right;
			} else if(aRectangle.Left > Right || aRectangle.Right < Left) {
				lXRange = new IntegerRange();
			}
			
			return lXRange;
		}
		
		/// <summary>
		/// Vertical twin of the X range calculation, using Top and Bottom.
		/// </summary>
		IntegerRange CalculateIntersectingYRange(Rectangle aRectangle) {
			IntegerRange lYRange = new IntegerRange(Top, Bottom);
			
			if(lYRange.Contains(aRectangle.Top)) {
				lYRange.Low = aRectangle.Top;
				
				if(lYRange.Contains(aRectangle.Bottom)) {
					lYRange.High = aRectangle.Bottom;
				} else {
					lYRange.High = Bottom;
				}
			} else if(lYRange.Contains(aRectangle.Bottom)) {
				lYRange.Low = Top;
				lYRange.High = aRectangle.Bottom;
			} else if(aRectangle.Top > Bottom || aRectangle.Bottom < Top) {
				lYRange = new IntegerRange();
			}
			
			return lYRange;
		}
		
		/// <summary>
		/// Raises the location and size cycle events once each, around the copy, while both guard
		/// flags suppress the per-axis handlers. The sizing anchor is not copied. A non-Rectangle
		/// source throws before anything changes.
		/// </summary>
		public override void Copy(Bounds aSource) {
			if(!(aSource is Rectangle)) {
				throw new Exception(GetType().FullName
							+ String.Format(".Copy(): {0} is not a {1}", 
								aSource.GetType().Name, typeof(Rectangle).Name));
			}
			
			Rectangle lSource = (Rectangle)aSource;
			
			_SettingLocation = true;
			_SettingSize = true;
			
			Size lNewSize = null;
			Size lOldSize = null;;
			Size lDeltaSize = null;;
			Point lNewLocation = null;;
			Point lOldLocation = null;;
			Point lDeltaLocation = null;;
			
			if(_Cycle != null) {
				lNewSize = lSource.Size.Clone();
				lOldSize = _Size;
				lDeltaSize = lSource.Size.Difference(_Size);
				
				lNewLocation = lSource.Location.Clone();
				lOldLocation = _Location;
				lDeltaLocation = lSource.Location.Difference(_Location);
				
				_Cycle.TriggerBeforeLocationChanged(this, lNewLocation, lOldLocation, lDeltaLocation);
				_Cycle.TriggerBeforeSizeChanged(this, lNewSize, lOldSize, lDeltaSize);
			}
			
			_Location.Copy(lSource._Location);
			_Size.Copy(lSource._Size);
			
			if(_Cycle != null) {
				_Cycle.TriggerAfterLocationChanged(this, lNewLocation, lOldLocation, lDeltaLocation);
				_Cycle.TriggerAfterSizeChanged(this, lNewSize, lOldSize, lDeltaSize);
			}
			
			_SettingLocation = false;
			_SettingSize = false;
		}
		
		/// <summary>
		/// Uses the runtime type's parameterless constructor, so subclasses need one. For a plain
		/// Rectangle the clone has no RectangleCycle.
		/// </summary>
		public Rectangle Clone() {
			Rectangle lRectangle = (Rectangle)Activator.CreateInstance(GetType());
			
			lRectangle.Copy(this);
			
			return lRectangle;
		}
		
		/// <summary>
		/// Edges are inclusive: (0,0,10,10) contains (10,10), because only values strictly beyond
		/// Right or Bottom fail.
		/// </summary>
		public override bool Contains(int aX, int aY) {
			bool lContains = true;
			
			if(aX < Left) {
				lContains = false;
			} else if(aX > Right) {
				lContains = false;
			} else if(aY < Top) {
				lContains = false;
			} else if(aY > Bottom) {
				lContains = false;
			}
			
			return lContains;
		}
		
		/// <summary>
		/// Checks edge containment in both directions on each axis. For a wide bar 0..20 by 5..10
		/// crossing a tall bar 8..12 by 0..20, X passes because 8 lies in 0..20. Y fails one way,
		/// since neither 0 nor 20 lies in 5..10, but passes the other way, since 5 lies in 0..20.
		/// Any Bounds other than a Rectangle gives false.
		/// </summary>
		public override bool Intersects(Bounds aBounds) {
			bool lIntersects = false;
			
			if(aBounds is Rectangle) {
				Rectangle lRectangle = (Rectangle)aBounds;
				
				bool lXIntersects = XIntersects(Left, Right, lRectangle);
				
				if(!lXIntersects) {
					lXIntersects = XIntersects(lRectangle.Left, lRectangle.Right, this);
				}
				
				bool lYIntersects = YIntersects(Top, Bottom, lRectangle);
				
				if(!lYIntersects) {
					lYIntersects = YIntersects(lRectangle.Top, lRectangle.Bottom, this);
				}

				if(lXIntersects && lYIntersects) {
					lIntersects = true;
				}
			}
			
			return lIntersects;
		}
		
		public override string ToString() {
			return _Location.ToString() + " " + _Size.ToString();
		}
		
		/// <summary>
		/// Builds the overlap on a scratch rectangle and copies it in. This rectangle is left
		/// unchanged when either axis range reports empty.
		/// </summary>
		public void Intersection(Rectangle aRectangle) {
			Rectangle lNewRectangle = new Rectangle();
			
			IntegerRange lXRange = CalculateIntersectingXRange(aRectangle);
			
			if(!lXRange.IsEmpty) {
				IntegerRange lYRange = CalculateIntersectingYRange(aRectangle);

				if(!lYRange.IsEmpty) {
					// Left is set before Width so, with the scratch rectangle's left anchor, the
					// width extends rightwards from the new left edge.
					lNewRectangle.Left = lXRange.Low;
					lNewRectangle.Width = lXRange.High - lXRange.Low;
					lNewRectangle.Top = lYRange.Low;
					lNewRectangle.Height = lYRange.High - lYRange.Low;
					
					Copy(lNewRectangle);
				}
			}
		}
		
		/// <summary>
		/// The result is the bounding box of both: (0,0,10,10) with (5,5,10,10) gives left 0, top
		/// 0, right 15, bottom 15, so width and height are both 15. An empty side does not count:
		/// an empty rectangle takes the other's value, and a non-empty one ignores an empty
		/// argument.
		/// </summary>
		public void Union(Rectangle aRectangle) {
			if ( (!IsEmpty) && (!aRectangle.IsEmpty))
			{
				int left = Math.Min(_Location.X, aRectangle.Left);
				int top = Math.Min(_Location.Y, aRectangle.Top);
				int right = Math.Max(Right, aRectangle.Right);
				int bottom = Math.Max(Bottom, aRectangle.Bottom);
				int width = right - left;
				int height = bottom - top;	

				Rectangle lNewRectangle = new Rectangle(left, top, width, height);
				Copy(lNewRectangle);
				return;
			}

			if(IsEmpty)
			{
				Copy(aRectangle);
			}
		}
		
		/// <summary>
		/// Grows by aX on each side and aY on top and bottom: (10,10,20,20) inflated by (2,3)
		/// becomes (8,7,24,26).
		/// </summary>
		public void Inflate(int aX, int aY) {
			int lLeft = Left - aX;
			int lTop = Top - aY;
			int lWidth = Width + (aX * 2);
			int lHeight = Height + (aY * 2);
			
			// Location is assigned before Size, so if the size is refused the move has already
			// been made and its events raised.
			Location = new Point(lLeft, lTop);
			Size = new Size(lWidth, lHeight);
		}
		
		public void Deflate(int aX, int aY) {
			int lLeft = Left + aX;
			int lTop = Top + aY;
			// A shrink of more than half the width gives a negative width, which Size rejects with
			// InvalidSizeException.
			int lWidth = Width - (aX * 2);
			int lHeight = Height - (aY * 2);
			
			Location = new Point(lLeft, lTop);
			Size = new Size(lWidth, lHeight);
		}
		
		/// <summary>
		/// A zero size alone is not enough; the location must also report empty. Union relies on
		/// this to decide which side to keep.
		/// </summary>
		public bool IsEmpty {
			get {
				return _Location.IsEmpty && _Size.IsEmpty;
			}
		}
		
		public SizingAnchor SizingAnchor {
			get {
				return _SizingAnchor;
			}
		}
		
		public int Left {
			get {
				return _Location.X;
			}
			set {
				_Location.X = value;
			}
		}

		public int Top {
			get {
				return _Location.Y;
			}
			set {
				_Location.Y = value;
			}
		}

		/// <summary>
		/// Right is derived, so setting it moves the rectangle without resizing: width 20 and Right
		/// 50 give X 30. The anchor is set after the X write for the same reason as in the Width
		/// setter.
		/// </summary>
		public int Right {
			get {
				return _Location.X + _Size.Width;
			}
			set {
				_Location.X = value - _Size.Width;
				_SizingAnchor.Right = true;
			}
		}

		public int Bottom {
			get {
				return _Location.Y + _Size.Height;
			}
			set {
				_Location.Y = value - _Size.Height;
				_SizingAnchor.Bottom = true;
			}
		}

		/// <summary>
		/// Because SizingAnchor.Right is the negation of Left, exactly one branch always runs. With
		/// Right anchored at Left 10 and width 20, setting width 5 moves X to 25 so Right stays at
		/// 30.
		/// </summary>
		public int Width {
			get {
				return _Size.Width;
			}
			set {
				if(_SizingAnchor.Left) {
					_Size.Width = value;
				} else if(_SizingAnchor.Right) {
					int lX = Right - value;
					
					// Writing X through the location cycle anchors Left, so Right is set again.
					_Location.X = lX;
					_SizingAnchor.Right = true;
					_Size.Width = value;
				}
			}
		}

		/// <summary>
		/// Height follows the same rule as Width, keeping either Top or Bottom fixed.
		/// </summary>
		public int Height {
			get {
				return _Size.Height;
			}
			set {
				if(_SizingAnchor.Top) {
					_Size.Height = value;
				} else if(_SizingAnchor.Bottom) {
					int lY = Bottom - value;
						
					_Location.Y = lY;
					_SizingAnchor.Bottom = true;
					_Size.Height = value;
				}
			}
		}

		public Point Location {
			get {
				return _Location;
			}
			// The guard flag keeps the anchor unchanged and replaces two per-axis events with one
			// Before/After pair carrying the whole move.
			set {
				_SettingLocation = true;
				
				Point lMove = value.Difference(_Location);
				
				if(_Cycle != null) {
					_Cycle.TriggerBeforeLocationChanged(this, value, _Location, lMove);
				}
				
				_Location.Copy(value);
				
				if(_Cycle != null) {
					_Cycle.TriggerAfterLocationChanged(this, value, _Location, lMove);
				}
				
				_SettingLocation = false;
			}
		}
		
		public Size Size {
			get {
				return _Size;
			}
			// The delta is new minus current: current (10,25) and value (30,20) give (20,-5).
			// Size.Copy sets width before height, so a negative height is refused only after the
			// width has already changed.
			set {
				_SettingSize = true;
				
				try {
					Size lDelta = value.Difference(_Size);
					
					if(_Cycle != null) {
						_Cycle.TriggerBeforeSizeChanged(this, value, _Size, lDelta);
					}
					
					_Size.Copy(value);
					
					if(_Cycle != null) {
						_Cycle.TriggerAfterSizeChanged(this, value, _Size, lDelta);
					}
				} finally {
					// A refused size, such as a negative one from Deflate, leaves later width and
					// height changes raising their events.
					_SettingSize = false;
				}
			}
		}

		/// <summary>
		/// Same behaviour as the Location property; the top-left corner is the stored location
		/// itself.
		/// </summary>
		public Point TopLeft {
			get {
				return _Location;
			}
			set {
				_SettingLocation = true;
				
				Point lMove = value.Difference(_Location);
				
				if(_Cycle != null) {
					_Cycle.TriggerBeforeLocationChanged(this, value, _Location, lMove);
				}
				
				_Location.Copy(value);
				
				if(_Cycle != null) {
					_Cycle.TriggerAfterLocationChanged(this, value, _Location, lMove);
				}
				
				_SettingLocation = false;
			}
		}

		/// <summary>
		/// The getter and setter both create the cached corner from the current Right and Top. Its
		/// After handlers then recompute the location from the corner.
		/// </summary>
		public Point TopRight {
			get {
				if(_TopRight == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(TopRightAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(TopRightAfterYChangedHandler);
					
					_TopRight = new Point(Right, Top, lPointCycle);
				}
				
				return _TopRight;
			}
			set {
				if(_TopRight == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(TopRightAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(TopRightAfterYChangedHandler);
					
					_TopRight = new Point(Right, Top, lPointCycle);
				}
				
				// The guard flag suppresses the location's per-axis events while the corner
				// handlers move it, so only the pair raised here reaches _Cycle.
				_SettingLocation = true;
				
				Point lMove = value.Difference(_TopRight);
				
				if(_Cycle != null) {
					_Cycle.TriggerBeforeLocationChanged(this, value, _Location, lMove);
				}
				
				_TopRight.Copy(value);
				
				if(_Cycle != null) {
					_Cycle.TriggerAfterLocationChanged(this, value, _Location, lMove);
				}
				
				_SettingLocation = false;
			}
		}

		/// <summary>
		/// Same lazy creation and write-back as TopRight, starting from Right and Bottom.
		/// </summary>
		public Point BottomRight {
			get {
				if(_BottomRight == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(BottomRightAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(BottomRightAfterYChangedHandler);
					
					_BottomRight = new Point(Right, Bottom, lPointCycle);
				}
				
				return _BottomRight;
			}
			set {
				if(_BottomRight == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(BottomRightAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(BottomRightAfterYChangedHandler);
					
					_BottomRight = new Point(Right, Bottom, lPointCycle);
				}
				
				_SettingLocation = true;
				
				Point lMove = value.Difference(_BottomRight);
				
				if(_Cycle != null) {
					_Cycle.TriggerBeforeLocationChanged(this, value, _Location, lMove);
				}
				
				_BottomRight.Copy(value);
				
				if(_Cycle != null) {
					_Cycle.TriggerAfterLocationChanged(this, value, _Location, lMove);
				}
				
				_SettingLocation = false;
			}
		}

		/// <summary>
		/// Same pattern, starting from Left and Bottom; its handlers move the left edge directly
		/// and the top relative to the height.
		/// </summary>
		public Point BottomLeft {
			get {
				if(_BottomLeft == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(BottomLeftAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(BottomLeftAfterYChangedHandler);
					
					_BottomLeft = new Point(Left, Bottom, lPointCycle);
				}
				
				return _BottomLeft;
			}
			set {
				if(_BottomLeft == null) {
					PointCycle lPointCycle = new PointCycle();
					lPointCycle.AfterXChanged += new PointAfterXChangedDelegate(BottomLeftAfterXChangedHandler);
					lPointCycle.AfterYChanged += new PointAfterYChangedDelegate(BottomLeftAfterYChangedHandler);
					
					_BottomLeft = new Point(Left, Bottom, lPointCycle);
				}
				
				_SettingLocation = true;
				
				Point lMove = value.Difference(_BottomLeft);
				
				if(_Cycle != null) {
					_Cycle.TriggerBeforeLocationChanged(this, value, _Location, lMove);
				}
				
				_BottomLeft.Copy(value);
				
				if(_Cycle != null) {
					_Cycle.TriggerAfterLocationChanged(this, value, _Location, lMove);
				}
				
				_SettingLocation = false;
			}
		}
		
		/// <summary>
		/// Explicit implementation, so the cycle is reachable only through IRectangleCycle and not
		/// as a public member of Rectangle.
		/// </summary>
		RectangleCycle IRectangleCycle.RectangleCycle {
			get {
				return _Cycle;
			}
		}
	}
	
	/// <summary>
	/// Holds one delegate per rectangle event, combined and removed through Delegator. Each Trigger
	/// passes the rectangle along, so one cycle handed to several constructors can serve them all.
	/// </summary>
	public class RectangleCycle {
		RectangleBeforeLocationChangedDelegate _BeforeLocationChangedDelegate;
		RectangleAfterLocationChangedDelegate _AfterLocationChangedDelegate;
		RectangleBeforeSizeChangedDelegate _BeforeSizeChangedDelegate;
		RectangleAfterSizeChangedDelegate _AfterSizeChangedDelegate;
		
		/// <summary>
		/// Does nothing when no handler is attached, so rectangles can raise events unconditionally
		/// once they have a cycle.
		/// </summary>
		public void TriggerBeforeLocationChanged(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta) {
			if(_BeforeLocationChangedDelegate != null) {
				_BeforeLocationChangedDelegate(aRectangle, aNewLocation, aOldLocation, aDelta);
			}
		}
		
		public event RectangleBeforeLocationChangedDelegate BeforeLocationChanged {
			add {
				_BeforeLocationChangedDelegate = (RectangleBeforeLocationChangedDelegate)Delegator.Add(_BeforeLocationChangedDelegate, value);
			}
			
			remove {
				_BeforeLocationChangedDelegate = (RectangleBeforeLocationChangedDelegate)Delegator.Remove(_BeforeLocationChangedDelegate, value);
			}
		}

		public void TriggerAfterLocationChanged(Rectangle aRectangle, Point aNewLocation, Point aOldLocation, Point aDelta) {
			if(_AfterLocationChangedDelegate != null) {
				_AfterLocationChangedDelegate(aRectangle, aNewLocation, aOldLocation, aDelta);
			}
		}

		public event RectangleAfterLocationChangedDelegate AfterLocationChanged {
			add {
				_AfterLocationChangedDelegate = (RectangleAfterLocationChangedDelegate)Delegator.Add(_AfterLocationChangedDelegate, value);
			}
			
			remove {
				_AfterLocationChangedDelegate = (RectangleAfterLocationChangedDelegate)Delegator.Remove(_AfterLocationChangedDelegate, value);
			}
		}

		public void TriggerBeforeSizeChanged(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta) {
			if(_BeforeSizeChangedDelegate != null) {
				_BeforeSizeChangedDelegate(aRectangle, aNewSize, aOldSize, aDelta);
			}
		}
		
		public event RectangleBeforeSizeChangedDelegate BeforeSizeChanged {
			add {
				_BeforeSizeChangedDelegate = (RectangleBeforeSizeChangedDelegate)Delegator.Add(_BeforeSizeChangedDelegate, value);
			}
			
			remove {
				_BeforeSizeChangedDelegate = (RectangleBeforeSizeChangedDelegate)Delegator.Remove(_BeforeSizeChangedDelegate, value);
			}
		}

		public void TriggerAfterSizeChanged(Rectangle aRectangle, Size aNewSize, Size aOldSize, Size aDelta) {
			if(_AfterSizeChangedDelegate != null) {
				_AfterSizeChangedDelegate(aRectangle, aNewSize, aOldSize, aDelta);
			}
		}
		
		public event RectangleAfterSizeChangedDelegate AfterSizeChanged {
			add {
				_AfterSizeChangedDelegate = (RectangleAfterSizeChangedDelegate)Delegator.Add(_AfterSizeChangedDelegate, value);
			}
			
			remove {
				_AfterSizeChangedDelegate = (RectangleAfterSizeChangedDelegate)Delegator.Remove(_AfterSizeChangedDelegate, value);
			}
		}
	}
	
	/// <summary>
	/// The message is prefixed with the exception type's name.
	/// </summary>
	public class InvalidSizeException : Exception {
		public InvalidSizeException(string aExceptionMessage) : base(typeof(InvalidSizeException).Name + ": " + aExceptionMessage) {
		}
	}

	/// <summary>
	/// Width and height are plain integers with an optional SizeCycle. Only the Width and Height
	/// setters and Copy reject negatives; the constructors and Difference write the fields
	/// directly, so differences can be negative.
	/// </summary>
	public class Size {
		int _Width;
		int _Height;
		SizeCycle _Cycle;
		
		public static Size Difference(Size aSize1, Size aSize2) {
			return aSize1.Difference(aSize2);
		}
		
		/// <summary>
		/// Returns a new instance each time, so changing the result never affects later reads.
		/// </summary>
		public static Size Empty {
			get {
				return new Size();
			}
		}
		
		public Size() {
		}
		
		public Size(int aWidth, int aHeight) {
			_Width = aWidth;
			_Height = aHeight;
		}
		
		public Size(SizeCycle aSizeCycle) {
			_Cycle = aSizeCycle;
		}

		public Size(int aWidth, int aHeight, SizeCycle aSizeCycle) {
			_Width = aWidth;
			_Height = aHeight;
			_Cycle = aSizeCycle;
		}
		
		/// <summary>
		/// Validates before raising anything, so a refused width leaves the size and its listeners
		/// untouched. The Before event runs while the old width is still stored.
		/// </summary>
		void SetWidth(int aNewWidth) {
			if(aNewWidth < 0) {
				throw new InvalidSizeException(GetType().FullName + String.Format(".set_Width({0}): Width cannot be less than zero.", aNewWidth));
			}
			
			int lOldWidth = _Width;
			int lDelta = aNewWidth - _Width;
			
			if(_Cycle != null) {
				_Cycle.TriggerBeforeWidthChanged(this, aNewWidth, lOldWidth, lDelta);
			}
			
			_Width = aNewWidth;
			
			if(_Cycle != null) {
				_Cycle.TriggerAfterWidthChanged(this, aNewWidth, lOldWidth, lDelta);
			}
		}
		
		void SetHeight(int aNewHeight) {
			if(aNewHeight < 0) {
				throw new InvalidSizeException(GetType().FullName + String.Format(".set_Height({0}): Height cannot be less than zero.", aNewHeight));
			}
			
			int lOldHeight = _Height;
			int lDelta = aNewHeight - _Height;
			
			if(_Cycle != null) {
				_Cycle.TriggerBeforeHeightChanged(this, aNewHeight, lOldHeight, lDelta);
			}
			
			_Height = aNewHeight;
			
			if(_Cycle != null) {
				_Cycle.TriggerAfterHeightChanged(this, aNewHeight, lOldHeight, lDelta);
			}
		}
		
		/// <summary>
		/// Width and height are set one after another, each with its own Before/After events, so
		/// two pairs may fire and a failure on height leaves the new width in place.
		/// </summary>
		public void Copy(Size aSize) {
			SetWidth(aSize._Width);
			SetHeight(aSize._Height);
		}
		
		/// <summary>
		/// The clone has no SizeCycle, so changes to it raise no events.
		/// </summary>
		public Size Clone() {
			return new Size(_Width, _Height);
		}
		
		/// <summary>
		/// Subtracts the argument from this size component-wise, for example (30,20) minus (10,25)
		/// gives (20,-5).
		/// </summary>
		public Size Difference(Size aSize) {
			return new Size(_Width - aSize._Width, _Height - aSize._Height);
		}
		
		public override string ToString() {
			return String.Format("({0},{1})", Width, Height);
		}
		
		public bool IsEmpty {
			get {
				return _Width == 0 && _Height == 0;
			}
		}
		
		public int Width {
			get {
				return _Width;
			}
			set {
				SetWidth(value);
			}
		}
		
		public int Height {
			get {
				return _Height;
			}
			set {
				SetHeight(value);
			}
		}
	}
	
	/// <summary>
	/// Per-size event hub mirroring RectangleCycle, with one delegate per width or height event;
	/// each Trigger is skipped when nothing is attached.
	/// </summary>
	public class SizeCycle {
		SizeBeforeWidthChangedDelegate _BeforeWidthChangedDelegate;
		SizeAfterWidthChangedDelegate _AfterWidthChangedDelegate;
		SizeBeforeHeightChangedDelegate _BeforeHeightChangedDelegate;
		SizeAfterHeightChangedDelegate _AfterHeightChangedDelegate;
		
		public void TriggerBeforeWidthChanged(Size aSize, int aNewWidth, int aOldWidth, int aDelta) {
			if(_BeforeWidthChangedDelegate != null) {
				_BeforeWidthChangedDelegate(aSize, aNewWidth, aOldWidth, aDelta);
			}
		}
		
		public event SizeBeforeWidthChangedDelegate BeforeWidthChanged {
			add {
				_BeforeWidthChangedDelegate = (SizeBeforeWidthChangedDelegate)Delegator.Add(_BeforeWidthChangedDelegate, value);
			}
			
			remove {
				_BeforeWidthChangedDelegate = (SizeBeforeWidthChangedDelegate)Delegator.Remove(_BeforeWidthChangedDelegate, value);
			}
		}

		public void TriggerAfterWidthChanged(Size aSize, int aNewWidth, int aOldWidth, int aDelta) {
			if(_AfterWidthChangedDelegate != null) {
				_AfterWidthChangedDelegate(aSize, aNewWidth, aOldWidth, aDelta);
			}
		}
		
		public event SizeAfterWidthChangedDelegate AfterWidthChanged {
			add {
				_AfterWidthChangedDelegate = (SizeAfterWidthChangedDelegate)Delegator.Add(_AfterWidthChangedDelegate, value);
			}
			
			remove {
				_AfterWidthChangedDelegate = (SizeAfterWidthChangedDelegate)Delegator.Remove(_AfterWidthChangedDelegate, value);
			}
		}

		public void TriggerBeforeHeightChanged(Size aSize, int aNewHeight, int aOldHeight, int aDelta) {
			if(_BeforeHeightChangedDelegate != null) {
				_BeforeHeightChangedDelegate(aSize, aNewHeight, aOldHeight, aDelta);
			}
		}
		
		public event SizeBeforeHeightChangedDelegate BeforeHeightChanged {
			add {
				_BeforeHeightChangedDelegate = (SizeBeforeHeightChangedDelegate)Delegator.Add(_BeforeHeightChangedDelegate, value);
			}
			
			remove {
				_BeforeHeightChangedDelegate = (SizeBeforeHeightChangedDelegate)Delegator.Remove(_BeforeHeightChangedDelegate, value);
			}
		}

		public void TriggerAfterHeightChanged(Size aSize, int aNewHeight, int aOldHeight, int aDelta) {
			if(_AfterHeightChangedDelegate != null) {
				_AfterHeightChangedDelegate(aSize, aNewHeight, aOldHeight, aDelta);
			}
		}
		
		public event SizeAfterHeightChangedDelegate AfterHeightChanged {
			add {
				_AfterHeightChangedDelegate = (SizeAfterHeightChangedDelegate)Delegator.Add(_AfterHeightChangedDelegate, value);
			}
			
			remove {
				_AfterHeightChangedDelegate = (SizeAfterHeightChangedDelegate)Delegator.Remove(_AfterHeightChangedDelegate, value);
			}
		}
	}

	/// <summary>
	/// Two flags fully describe the anchor. Right and Bottom are stored as the negation of Left and
	/// Top, so exactly one horizontal and one vertical edge is anchored at any time, and the
	/// default is top-left.
	/// </summary>
	public class SizingAnchor {
		bool _Left;
		bool _Top;
		
		public SizingAnchor() {
			_Left = true;
			_Top = true;
		}
		
		public bool Left {
			get {
				return _Left;
			}
			set {
				_Left = value;
			}
		}

		public bool Top {
			get {
				return _Top;
			}
			set {
				_Top = value;
			}
		}
		
		public bool Right {
			get {
				return !_Left;
			}
			// Setting Right to false re-anchors Left, and the reverse also holds, because the same
			// field backs both.
			set {
				_Left = !value;
			}
		}

		public bool Bottom {
			get {
				return !_Top;
			}
			set {
				_Top = !value;
			}
		}
	}
}
