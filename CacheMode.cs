/*
 * Collects the rectangles blasted while caching is on into one union, and raises Ended when
 * caching stops so a listener can show the whole area at once. Start and End drive a
 * BooleanStateCounter rather than a plain flag.
 */
using System.Drawing;

namespace melriNo {
    public class CacheMode {
        private BooleanStateCounter _On;
        private Rectangle _CacheRectangle;
        private CacheModeEndedDelegate _EndedDelegate;

        public CacheMode() {
            _On = new BooleanStateCounter();
            _On.IncrementOnTrue = true;
        }
        /// <summary>
        /// The first rectangle is cloned, so the accumulated rectangle is never the caller's
        /// object; later rectangles are merged into it.
        /// </summary>
        public void Add(Rectangle aFormBounds) {
            if (_CacheRectangle == null) {
                _CacheRectangle = aFormBounds.Clone();
            } else {
                _CacheRectangle.Union(aFormBounds);
            }
        }
        public void Start() {
            _On.Value = true;
        }
        public void End() {
            _On.Value = false;
            // On is read back after the set instead of assumed false, so Ended fires and the
            // rectangle resets only when the counter reports that caching has stopped.
            if (!_On.Value) {
                // With nothing cached, handlers still get a non-null, empty Rectangle.
                if (_CacheRectangle == null) {
                    _CacheRectangle = new Rectangle();
                }
                TriggerEnded();
                // Cleared after the handlers run, so the next Add starts a new union.
                _CacheRectangle = null;
            }
        }
        public Rectangle CacheRectangle {
            get {
                return _CacheRectangle;
            }
        }
        public bool On {
            get {
                return _On.Value;
            }
        }

        private void TriggerEnded() {
            if (_EndedDelegate != null) {
                _EndedDelegate();
            }
        }

        public event CacheModeEndedDelegate Ended {
            add {
                _EndedDelegate = (CacheModeEndedDelegate) Delegator.Add(_EndedDelegate, value);
            }
            remove {
                _EndedDelegate = (CacheModeEndedDelegate) Delegator.Remove(_EndedDelegate, value);
            }
        }
    }
}
