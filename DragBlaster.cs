/*
 * Draws dragged controls over the offscreen bitmap and takes them away again without repainting
 * the whole scene. Each shown control has a SnapShot of the bitmap under it, kept in a collection
 * looked up by control. Show saves a snapshot and then paints the control. Move puts back the old
 * background and repeats Show at the new place, while Hide only puts the background back. When a
 * snapshot is no longer Valid, the control overlay is repainted under its bounds instead.
 */
using System.Drawing;

namespace melriNo {
    public class DragBlaster : Blaster {
        private ControlOverlay _ControlOverlay;
        private DragOverlay _DragOverlay;
        private SnapShotCollection _SnapShots;

        public DragBlaster (CacheMode aCacheMode, ControlOverlay aControlOverlay, DragOverlay aDragOverlay) : base (aCacheMode) {
            _ControlOverlay = aControlOverlay;
            _DragOverlay = aDragOverlay;
            _SnapShots = new SnapShotCollection();
        }
        /// <summary>
        /// Repaints the drag overlay within aRectangle into the bitmap only. Nothing is blasted, so
        /// the form shows the change only after a later blast.
        /// </summary>
        public void Refresh (Rectangle aRectangle) {
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                JigPaintTube _tube = new JigPaintTube();
                _tube.Paint(_graphics, aRectangle, _DragOverlay);
            }
        }
        public void Show (Control aControl) {
            // The snapshot is taken before the control is drawn, so it holds the background that
            // Move and Hide put back.
            SnapShot _snapShot = new SnapShot(Offscreen, aControl);
            ControlCollection _overlays = ((IChildren) _ControlOverlay).Children.Controls;
            _snapShot.Sensor = new JigSensor(_overlays, ((IBounds) aControl).Bounds);
            _SnapShots.Add(_snapShot);
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                // Controls paint with the origin at their bounds' top-left, as in JigPaintTube.
                _graphics.TranslateTransform(((Rectangle) ((IBounds) aControl).Bounds).Location);
                aControl.Paint(_graphics);
            }
            Blast(_snapShot.Bounds);
        }
        public void Move (Control aControl) {
            // Requires an earlier Show or Move for this control, so that its snapshot is in the
            // collection.
            SnapShot _oldSnapShot = _SnapShots[aControl];
            _oldSnapShot.Sensor = null;
            _SnapShots.Remove(_oldSnapShot);

            Rectangle _blastRectangle = null;
            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                // Putting the background back must come before the new snapshot, or the new
                // snapshot would contain the control's old image.
                if (_oldSnapShot.Valid) {
                    _oldSnapShot.Restore(_graphics);
                } else {
                    JigPaintTube _tube = new JigPaintTube();
                    _tube.Paint(_graphics, _oldSnapShot.Bounds, _ControlOverlay);
                }

                SnapShot _newSnapShot = new SnapShot(Offscreen, aControl);
                ControlCollection _overlays = ((IChildren) _ControlOverlay).Children.Controls;
                _newSnapShot.Sensor = new JigSensor(_overlays, ((IBounds) aControl).Bounds);
                _SnapShots.Add(_newSnapShot);
                _graphics.TranslateTransform(((Rectangle) ((IBounds) aControl).Bounds).Location);
                aControl.Paint(_graphics);
                // One blast of the union covers both the uncovered old area and the newly drawn
                // one.
                _blastRectangle = Rectangle.Union(_oldSnapShot.Bounds, _newSnapShot.Bounds);
            }

            Blast(_blastRectangle);
        }
        public void Hide (Control aControl) {
            SnapShot _oldSnapShot = _SnapShots[aControl];
            _oldSnapShot.Sensor = null;
            _SnapShots.Remove(_oldSnapShot);

            using (Graphics _graphics = Graphics.FromImage(Offscreen)) {
                if (_oldSnapShot.Valid) {
                    _oldSnapShot.Restore(_graphics);
                } else {
                    JigPaintTube _tube = new JigPaintTube();
                    _tube.Paint(_graphics, _oldSnapShot.Bounds, _ControlOverlay);
                }
            }
            Blast(_oldSnapShot.Bounds);
        }
        public SnapShotCollection SnapShots {
            get {
                return _SnapShots;
            }
        }
    }
}
