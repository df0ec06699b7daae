/*
 * Shows a rotation preview of the viewer's image at DisplayAngle with a dashed alignment grid, in
 * place of the viewer's normal image drawing. The constructor builds a working copy, scaled down
 * to fit the viewer when the image is larger, plus a second buffer. Each draw rotates the copy
 * into that buffer, draws grid lines every 50 px and paints the result centred in the viewer.
 * Initialize turns the viewer's own image drawing off, and Dispose turns it back on.
 */
#region

using System;
using System.Drawing;
using Normero.PhotoFinale.Utility;

#endregion

namespace Normero.PhotoFinale.Imaging
{
    public class StraightenTool : Tool
    {
        private const int GridStep = 50;
        private Color _gridColor = Color.Chartreuse;
        private float _displayAngle;

        /// <summary>
        /// Each change requests a redraw, so the preview follows the angle.
        /// </summary>
        public float DisplayAngle
        {
            get { return _displayAngle; }
            set
            {
                _displayAngle = value;
                RequestDraw(false);
            }
        }

        private Image _image;
        private Image _prepImage;

        public StraightenTool(Viewer viewer)
            : base(viewer)
        {
            Graphics g = null;
            Bitmap b = null;
            try
            {
                // Larger images are drawn into a fitted bitmap, centred using the scale that
                // ImageUtil reports; smaller ones are copied as they are.
                if (viewer.PFImage.Width > viewer.Width || viewer.PFImage.Height > viewer.Height)
                {
                    b = viewer.Image;
                    float scale;
                    Size newSize = ImageUtil.FitRectangleWithAspectRatio(viewer.Size, b.Size, out scale);
                    _image = new Bitmap(newSize.Width, newSize.Height);
                    var width = (b.Size.Width)*scale;
                    var height = (b.Size.Height)*scale;
                    var left = (_image.Width - width)/2;
                    var top = (_image.Height - height)/2;
                    var srcRect = new Rectangle(0, 0, b.Size.Width, b.Size.Height);
                    var dstRect = new Rectangle((int) left, (int) top, (int) width, (int) height);
                    g = Graphics.FromImage(_image);
                    g.DrawImage(b, dstRect, srcRect, GraphicsUnit.Pixel);
                }
                else
                    _image = ImageUtil.Copy(viewer.Image);
                // A second buffer of the same size receives the rotated image and grid on every
                // draw.
                _prepImage = ImageUtil.Copy(_image);
            }
            finally
            {
                if (g != null)
                    g.Dispose();
                if (b != null)
                    b.Dispose();
            }
        }
        
        public void DrawTool(Graphics g)
        {
            Pen pen = null;
            Graphics pg = null;
            try
            {
                if (!toolIsActive)
                    return;
                // Redraws the whole preview each time from the unrotated _image, so angle changes
                // never accumulate.
                pg = Graphics.FromImage(_prepImage);
                ImageOperations.RotateImagePreview(_image, pg, _displayAngle);
                pen = new Pen(_gridColor, 1.0F) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };
                var width = (int)pg.VisibleClipBounds.Width;
                var height = (int)pg.VisibleClipBounds.Height;
                // Lines start at 50 and stay below the edge; a 420 px wide buffer gets verticals
                // at 50 through 400.
                for (int i = GridStep; i < width; i += GridStep)
                    pg.DrawLine(pen, i, 0, i, height);

                for (int i = GridStep; i < height; i += GridStep)
                    pg.DrawLine(pen, 0, i, width, i);
                // Centres the buffer in the viewer; for example, an 800 px wide viewer and a 600
                // px image give x = 100.
                g.DrawImage(_prepImage, (viewer.Width - _image.Width) / 2, (viewer.Height - _image.Height) / 2);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            finally
            {
                if (pg != null)
                    pg.Dispose();
                if (pen != null)
                    pen.Dispose();
            }
        }

        public override void Initialize()
        {
            viewer.DrawImage = false;
        }

        public override void Draw(Graphics g)
        {
            DrawTool(g);
        }

        public override void Dispose()
        {
            viewer.DrawImage = true;
            if (_image != null)
                _image.Dispose();
            if (_prepImage != null)
                _prepImage.Dispose();
        }

        public override void ImageChanged(PFImage pfImage, bool newSize)
        {
        }

        /// <summary>
        /// Presses pass through to other handlers, while moves and releases are consumed whenever
        /// the tool is active.
        /// </summary>
        public override bool MouseDown(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            return false;
        }

        public override bool MouseUp(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            if (toolIsActive == false)
                return false;
            return true;
        }

        public override bool MouseMove(System.Windows.Forms.MouseEventArgs e, System.Windows.Forms.Keys keys)
        {
            if (toolIsActive == false)
                return false;
            return true;
        }

        public override bool Visible
        {
            get
            {
                return toolIsActive;
            }
            set
            {
                if (value)
                {
                    toolIsActive = true;
                }
                else
                {
                    // The redraw after deactivation repaints the viewer without the preview.
                    toolIsActive = false;
                    RequestDraw(false);
                }
            }
        }
    }
}
