/*
 * Ties the painting parts to one form. It owns a single CacheMode and offscreen bitmap shared by
 * the form, control and drag blasters. Setting Form unhooks the old form and hooks the new one,
 * creating the bitmap and handing it and the form to each blaster; until then, the blasters have
 * nowhere to draw or blast. While cache mode is on, blasts only gather their rectangles, and when
 * it ends the gathered rectangle is blasted once.
 */
using System.Drawing;

namespace melriNo {
    public class PaintDeck {
        FormBlaster _FormBlaster;
        ControlBlaster _ControlBlaster;
        DragBlaster _DragBlaster;
        CacheMode _CacheMode;
        Bitmap _Offscreen;
        System.Windows.Forms.Form _Form;

        public PaintDeck (ControlOverlay aControlOverlay, DragOverlay aDragOverlay) {
            _CacheMode = new CacheMode();
            // Ended fires from CacheMode.End only after On reads false, so the FormBlaster.Blast
            // in the handler copies to the form instead of adding to the cache.
            _CacheMode.Ended += new CacheModeEndedDelegate(CacheModeEndedHandler);
            _FormBlaster = new FormBlaster(_CacheMode, aControlOverlay, aDragOverlay);
            _ControlBlaster = new ControlBlaster(_CacheMode, aControlOverlay, aDragOverlay);
            _DragBlaster = new DragBlaster(_CacheMode, aControlOverlay, aDragOverlay);
        }
        ~PaintDeck () {
            GarbageCollectorLog.Collected(this);
        }
        private void CacheModeEndedHandler () {
            _FormBlaster.Blast(_CacheMode.CacheRectangle);
        }
        private void HookToForm (System.Windows.Forms.Form aForm) {
            // Sized once from the client area at hook time, in premultiplied 32-bit ARGB.
            _Offscreen = new Bitmap(aForm.ClientSize.Width, aForm.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // The form shows the bitmap whenever it repaints, and keeps it after it is unhooked.
            aForm.BackgroundImage = _Offscreen;
            _FormBlaster.Form = aForm;
            _FormBlaster.Offscreen = _Offscreen;
            _DragBlaster.Form = aForm;
            _DragBlaster.Offscreen = _Offscreen;
            _ControlBlaster.Form = aForm;
            _ControlBlaster.Offscreen = _Offscreen;
        }
        private void UnHookFromForm (System.Windows.Forms.Form aForm) {
            _FormBlaster.Form = null;
            _FormBlaster.Offscreen = null;
            _DragBlaster.Form = null;
            _DragBlaster.Offscreen = null;
            _ControlBlaster.Form = null;
            _ControlBlaster.Offscreen = null;
            _Offscreen = null;
        }
        /// <summary>
        /// Between StartCacheMode and EndCacheMode, two ControlBlaster.Paint calls, for example,
        /// add two rectangles, and EndCacheMode copies their union to the form in one blast.
        /// </summary>
        public void StartCacheMode () {
            _CacheMode.Start();
        }
        public void EndCacheMode () {
            _CacheMode.End();
        }
        public ControlBlaster ControlBlaster {
            get {
                return _ControlBlaster;
            }
        }
        public DragBlaster DragBlaster {
            get {
                return _DragBlaster;
            }
        }
        public System.Windows.Forms.Form Form {
            get {
                return _Form;
            }
            set {
                if (_Form != null) {
                    UnHookFromForm(_Form);
                }
                _Form = value;
                if (_Form != null) {
                    HookToForm(_Form);
                }
            }
        }
        public FormBlaster FormBlaster {
            get {
                return _FormBlaster;
            }
        }
        public Bitmap Offscreen {
            get {
                return _Offscreen;
            }
        }
    }
}
