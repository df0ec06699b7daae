using System.Collections.Generic;
using System.Drawing;

namespace QuareTor
{
    unsafe public class PFRedEye
    {
        /// <summary>
        /// Both red-eye settings are compile-time constants fixed at zero.
        /// </summary>
        public const int DetectionFactor = 0;
        public const int CorrectionFactor = 0;

        /// <summary>
        /// The depth the detector reads pixels at, taken from the image it was built for.
        /// </summary>
        protected int bytesPerPixel;

        /// <summary>
        /// The red eyes the last Detect found, in pixels.
        /// </summary>
        protected List<Rectangle> regions = new List<Rectangle>();

        public PFRedEye(int bytesPerPixel)
        {
            this.bytesPerPixel = bytesPerPixel;
        }

        /// <summary>
        /// Looks for red eyes in the image and keeps them for Correct; returns the box around all
        /// of them, empty when there are none.
        /// </summary>
        public Rectangle Detect(PFImageBase image)
        {
            regions.Clear();
            tagRE_LIST list = new tagRE_LIST();
            JPeg.ReDetect(image.pBits, image.Width, image.Height, image.ScanLineWidth, bytesPerPixel, DetectionFactor, &list);

            Rectangle bounds = Rectangle.Empty;
            RE_REGION* region;
            while ((region = JPeg.ReListRemoveFirst(&list)) != null)
            {
                Rectangle r = Rectangle.FromLTRB(region->Left, region->Top, region->Right, region->Bottom);
                regions.Add(r);
                bounds = bounds.IsEmpty ? r : Rectangle.Union(bounds, r);
                JPeg.delete(region);
            }
            return bounds;
        }

        /// <summary>
        /// Takes the red out of the eyes the last Detect found, in this image (the one detected on
        /// or a copy of it).
        /// </summary>
        public void Correct(PFImageBase image)
        {
            foreach (Rectangle r in regions)
            {
                RE_REGION region = new RE_REGION();
                region.Left = r.Left;
                region.Top = r.Top;
                region.Right = r.Right;
                region.Bottom = r.Bottom;
                JPeg.ReCorrect(image.pBits, image.Width, image.Height, image.ScanLineWidth, bytesPerPixel, &region, CorrectionFactor);
            }
        }
    }
}
