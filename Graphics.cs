/*
 * Wraps a System.Drawing.Graphics so drawing code can pass this program's Rectangle and Point,
 * converting them to System.Drawing values call by call. It keeps its own stack of saved GDI+
 * states, so Save and Restore need no handle. It also lays out a TextModel character by character.
 * Disposing the wrapper disposes the wrapped graphics.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;

namespace melriNo {
    public class Graphics : IDisposable {
        private System.Drawing.Graphics _WindowsGraphics;
        /// <summary>
        /// Holds the GraphicsState objects from Save, newest last; Restore pops from the end, so
        /// Save and Restore calls must nest.
        /// </summary>
        private ArrayList _States;

        public static Graphics FromImage(Image aImage) {
            return new Graphics(System.Drawing.Graphics.FromImage(aImage));
        }
        public Graphics(System.Drawing.Graphics aGraphics) {
            _WindowsGraphics = aGraphics;
            _States = new ArrayList();
        }
        public void Clear (System.Drawing.Color aColor) {
            _WindowsGraphics.Clear(aColor);
        }
        public void DrawImage (System.Drawing.Image aImage, Point aLocation) {
            _WindowsGraphics.DrawImage(aImage, aLocation.X, aLocation.Y);
        }
        public void DrawImage (System.Drawing.Image aImage, Point aLocation, Rectangle aRectangle) {
            System.Drawing.Rectangle _rectangle = new System.Drawing.Rectangle(aRectangle.Left, aRectangle.Top, aRectangle.Width, aRectangle.Height);
            _WindowsGraphics.DrawImage(aImage, aLocation.X, aLocation.Y, _rectangle, GraphicsUnit.Pixel);
        }
        public void DrawImage (System.Drawing.Image aImage, Rectangle aDestinationRectangle, Rectangle aSourceRectangle) {
            System.Drawing.Rectangle _destinationRectangle = new System.Drawing.Rectangle(aDestinationRectangle.Left, aDestinationRectangle.Top, aDestinationRectangle.Width, aDestinationRectangle.Height);
            System.Drawing.Rectangle _sourceRectangle = new System.Drawing.Rectangle(aSourceRectangle.Left, aSourceRectangle.Top, aSourceRectangle.Width, aSourceRectangle.Height);
            _WindowsGraphics.DrawImage(aImage, _destinationRectangle, _sourceRectangle, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// For a 10 by 10 rectangle at 0,0, the pen is given width and height 9, so the outline
        /// runs through pixels 0 to 9 and stays inside the rectangle.
        /// </summary>
        public void DrawRectangle (System.Drawing.Pen aPen, Rectangle aRectangle) {
            // this skoochy business conforms behavior to win form graphics
            _WindowsGraphics.DrawRectangle(aPen, aRectangle.Left, aRectangle.Top, aRectangle.Width - 1, aRectangle.Height - 1);
        }
        public void DrawLine (System.Drawing.Pen aPen, Point aStartPoint, Point aEndPoint) {
            _WindowsGraphics.DrawLine(aPen, aStartPoint.X, aStartPoint.Y, aEndPoint.X, aEndPoint.Y);
        }
        public void DrawLine (System.Drawing.Pen aPen, int aX1, int aY1, int aX2, int aY2) {
            _WindowsGraphics.DrawLine(aPen, aX1, aY1, aX2, aY2);
        }
        public void DrawPixel (System.Drawing.Pen aPen, int aX, int aY) {
            _WindowsGraphics.DrawLine(aPen, aX, aY, aX + 0.1f, aY);
        }
        public void DrawPixel (System.Drawing.Pen aPen, Point aPoint) {
            _WindowsGraphics.DrawLine(aPen, aPoint.X, aPoint.Y, aPoint.X + 0.1f, aPoint.Y);
        }
        public void FillRectangle (System.Drawing.Brush aBrush, Rectangle aRectangle) {
            _WindowsGraphics.FillRectangle(aBrush, aRectangle.Left, aRectangle.Top, aRectangle.Width, aRectangle.Height);
        }
        /// <summary>
        /// Draws each non-space character at its laid-out position. x starts at the word's Left and
        /// grows by each character's Width plus Spacing; y starts at 0 and grows by each line's
        /// Height. For example, with Left 5 and a first character of Width 7 and Spacing 1, the
        /// second character is drawn at x 13.
        /// </summary>
        public void DrawString (melriNo.PlainText.TextModel aTextModel, System.Drawing.Font aFont, System.Drawing.Brush aBrush) {
            int _baseY = 0;

            foreach (melriNo.PlainText.Line _line in aTextModel.Lines) {
                foreach (melriNo.PlainText.Word _word in _line.Words) {
                    int _x = _word.Left;
                    foreach (melriNo.PlainText.Character _character in _word.Characters) {
                        // Spaces are not drawn but still advance x.
                        if (_character.Char != TextMarkups.Space) {
                            // Each character gets its own saved state, so its shift left by Offset
                            // and up by the model's YOffset does not carry over to the next
                            // character.
                            GraphicsState _state = _WindowsGraphics.Save();
                            try {
                                _WindowsGraphics.TranslateTransform(-_character.Offset, -aTextModel.YOffset);
                                _WindowsGraphics.DrawString(_character.ToString(), aFont, aBrush, _x, _baseY);
                            } finally {
                                _WindowsGraphics.Restore(_state);
                            }
                        }
                        _x += _character.Width + _character.Spacing;
                    }
                }
                _baseY += _line.Height;
            }
        }
        public void Save() {
            _States.Add(_WindowsGraphics.Save());
        }
        public void Restore() {
            // Restore without a matching Save throws instead of touching the wrapped graphics.
            if (_States.Count == 0) {
                throw new Exception(this.GetType().FullName + ".Restore(): No states to restore.");
            }
            GraphicsState _state = (GraphicsState) _States[_States.Count - 1];
            _WindowsGraphics.Restore(_state);
            _States.RemoveAt(_States.Count - 1);
        }
        public Rectangle Clip {
            get {
                // ClipBounds is a float rectangle; Truncate drops the fractions.
                System.Drawing.Rectangle _bounds = System.Drawing.Rectangle.Truncate(_WindowsGraphics.ClipBounds);
                return new Rectangle(_bounds.Left, _bounds.Top, _bounds.Width, _bounds.Height);
            }
            // Setting the clip replaces the current one rather than intersecting with it, so
            // callers such as JigPaintTube compute intersections themselves.
            set {
                System.Drawing.Rectangle _rectangle = new System.Drawing.Rectangle(value.Left, value.Top, value.Width, value.Height);
                using (System.Drawing.Region _region = new System.Drawing.Region(_rectangle)) {
                    _WindowsGraphics.Clip = _region;
                }
            }
        }
        /// <summary>
        /// Adds to the current transform, so callers wrap it in Save and Restore to undo it.
        /// </summary>
        public void TranslateTransform (Point aPoint) {
            _WindowsGraphics.TranslateTransform(aPoint.X, aPoint.Y);
        }

        public System.Drawing.Graphics WindowsGraphics {
            get {
                return _WindowsGraphics;
            }
        }

        /// <summary>
        /// Implemented explicitly, so it is reached through using blocks or an IDisposable cast.
        /// </summary>
        void IDisposable.Dispose() {
            _WindowsGraphics.Dispose();
        }
    }
}
