/*
 * A control that paints an image at its top-left corner at its original pixel size, with opacity
 * scaled by a stored alpha. Setting Image or Alpha triggers Refresh, so the change is painted at
 * once. Painting is fully user-drawn and double-buffered.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
    public class TransparentImage : Control
    {
        public TransparentImage()
        {
            SetStyle(ControlStyles.UserPaint, true);
            // User paint with all painting in WM_PAINT, plus double buffering, keeps the image
            // from flickering on each Refresh.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Opacity stored as a fraction from 0 to 1. It starts at 0, so the image is fully
        /// transparent until Alpha is set.
        /// </summary>
        private float _alpha;
        private Image _image;

        public Image Image
        {
            get 
            { 
                return _image; 
            }

            set
            {
                _image = value;
                Refresh();
            }
        }

        public int Alpha
        {
            get
            {
                // Converts the fraction back to the 0–255 scale by truncation.
                return (int)(_alpha*255);
            }
            set
            {
                // For example, 255 gives 1.0 (opaque) and 51 gives 0.2.
                _alpha = value / 255.0f;
                Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_image != null)
            {
                ImageAttributes imageAttributes = new ImageAttributes();
                ColorMatrix colorMatrix = new ColorMatrix();

                // In a ColorMatrix that is otherwise the identity, Matrix33 scales the alpha
                // channel, so every pixel's opacity is multiplied by _alpha.
                colorMatrix.Matrix33 = _alpha;
                imageAttributes.SetColorMatrix(colorMatrix);
                // The destination is the image's own size at the origin, so the image is neither
                // stretched to the control nor centred.
                Rectangle drawRect = new Rectangle(0, 0, _image.Width, _image.Height);
                pe.Graphics.DrawImage(_image, drawRect, 0, 0, _image.Width, _image.Height, GraphicsUnit.Pixel, imageAttributes);
            }
        }

    }
    }
