using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace melriNo
{
	/// <summary>
	/// This object consists of an offscreen bitmap
	/// with a rectangle.
	/// </summary>
	public class SnapShot
	{
		private Bitmap _Bitmap;
		private Rectangle _Bounds;
		private Control _Control;
		private bool _Valid;
		private JigSensor _Sensor;
		

		/// <summary>
		/// Build the snapshot.
		/// </summary>
		public SnapShot(Bitmap aOffscreenBitmap, Control aControl)
		{
			// A snapshot starts valid. A sensor change clears the flag, and Restore then draws
			// nothing.
			_Valid = true;

			//
			// Only rectangular bounds are captured.
			//
			if (((IBounds) aControl).Bounds is Rectangle)
			{
				// For non-Rectangle bounds, _Bitmap and _Control stay null. Restore skips the
				// snapshot, and SnapShotCollection lookups by control never find it.
				Rectangle aRectangle = (Rectangle) ((IBounds) aControl).Bounds;

				//
				// Duplicate the rectangle.
				//
				_Bounds = aRectangle.Clone();

				//
				// Copy the piece of the offscreen graphics.
				//
				_Bitmap = new Bitmap(aRectangle.Width, aRectangle.Height, PixelFormat.Format32bppPArgb);
				using (Graphics aBitmapGraphics = Graphics.FromImage(_Bitmap))
				{
					// Copies the control's area of the offscreen bitmap to the origin of the new
					// bitmap. The bitmap has the same size as that area.
					aBitmapGraphics.DrawImage(aOffscreenBitmap, Point.Empty, aRectangle);
				}

				_Control = aControl;
			}
		}

		#region Get snapshot state

		private void JigSensorChangedHandler()
		{
			_Valid = false;
		}

		/// <summary>
		/// Restore the bitmap to the passed graphics object.
		/// </summary>
		public void Restore(Graphics aGraphics)
		{
			if (_Bitmap != null && _Valid)
			{
				// Draws back at the captured location, so the target graphics must use the same
				// coordinates as the offscreen bitmap.
				aGraphics.DrawImage(_Bitmap, _Bounds.Location);
			}
		}

		/// <summary>
		/// Return the bitmap for the snap shot.
		/// </summary>
		public Bitmap Bitmap
		{
			get { return _Bitmap; }
		}

		/// <summary>
		/// Return the bounds of snapshot.
		/// </summary>
		public Rectangle Bounds
		{
			get { return _Bounds; }
		}

		/// <summary>
		/// Return the control for this snapshot.
		/// </summary>
		public Control Control
		{
			get { return _Control; }
		}

		/// <summary>
		/// Set the sensor for this snapshot, if any.
		/// The SnapShot object will subscribe for the changed event
		/// if the sensor is not null.
		/// </summary>
		public JigSensor Sensor
		{
			set
			{
				// The previous sensor is unsubscribed and switched off before the new one is
				// attached. A replaced sensor therefore no longer invalidates this snapshot.
				if (_Sensor != null)
				{
					_Sensor.Changed -= new JigSensorChangedDelegate(JigSensorChangedHandler);
					_Sensor.Off();
				}

				_Sensor = value;

				if (_Sensor != null)
				{
					_Sensor.Changed += new JigSensorChangedDelegate(JigSensorChangedHandler);
				}
			}
			get { return _Sensor; }
		}

		/// <summary>
		/// Return or set valid state.
		/// </summary>
		public bool Valid
		{
			get { return _Valid; }
			set { _Valid = value; }
		}

		#endregion

	}
}
