/*
 * Pushes changed rectangles of a shared offscreen bitmap to a form. While the shared CacheMode is
 * on, the rectangle is only recorded. Otherwise that area of the bitmap is copied to the form at
 * once.
 */
using System.Drawing;

namespace melriNo {
    public class Blaster {
        CacheMode _CacheMode;
        Bitmap _Offscreen;
        System.Windows.Forms.Form _Form;

        public Blaster (CacheMode aCacheMode) {
            _CacheMode = aCacheMode;
        }
        public void Blast(Rectangle aBlastRectangle) {
            if (_CacheMode.On) {
                _CacheMode.Add(aBlastRectangle);
            } else {
                // Needs Form and Offscreen to be set. Disposing the wrapper also disposes the
                // graphics from CreateGraphics. Source and destination rectangles are equal, so
                // bitmap pixels land at the same form position.
                using (Graphics _graphics = new Graphics(_Form.CreateGraphics())) {
                    _graphics.DrawImage(_Offscreen, aBlastRectangle, aBlastRectangle);
                }
            }
        }
        public CacheMode CacheMode {
            get {
                return _CacheMode;
            }
        }
        public System.Windows.Forms.Form Form {
            get {
                return _Form;
            }
            set {
                _Form = value;
            }
        }
        public Bitmap Offscreen {
            get {
                return _Offscreen;
            }
            set {
                _Offscreen = value;
            }
        }
    }
}
