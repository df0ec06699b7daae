/*
 * Wraps a bitmap and a pointer to its pixel memory, where a pixel lies at pBits plus x times
 * BytesPerPixel plus y times ScanLineWidth. GDI work borrows the bitmap through temporary device
 * contexts and then gives it back, because a bitmap can be selected into only one context at a
 * time. GetImageDC and ReleaseImageDC must be called as a pair: the first stores the memory
 * context and the displaced bitmap in fields, and the second restores and clears them.
 */
using System;

namespace QuareTor
{
    public unsafe partial class PFImageBase
    {
        protected HBITMAP__* hBitmap;
        /// <summary>
        /// The bitmap that GetImageDC displaced from hdcMem, which ReleaseImageDC puts back.
        /// </summary>
        protected HBITMAP__* temp;        
        public HDC__* hdcMem;        
        public int Width;        
        public int Height;        
        public int imageSize;        
        public int imageSizeCompressed;        
        /// <summary>
        /// Bytes per row, including padding to a multiple of four.
        /// </summary>
        public int ScanLineWidth;        
        public int BytesPerPixel;        
        public tagBITMAPINFOHEADER bi;        
        public byte* pBits;

        public PFImageBase(int width, int height, int bitsPerPixel)
        {
            //initialize image
            ResetImageSize(width, height, bitsPerPixel);
        }
        public PFImageBase(IntPtr hbmp)
        {
            //internal initialization
            SetInternalData(hbmp.ToInt32());
        }

        //blank contructor
        public PFImageBase() { pBits = null; hdcMem = null; hBitmap = null; temp = null; }

        /// <summary>
        /// Negative offsets are moved to zero, so the source is shifted rather than cut: an x of -5
        /// draws at column 0.
        /// </summary>
        public  void DrawImage(PFImageBase pfImage, int x, int y)
        {
            if (x < 0) x = 0;
            if (y < 0) y = 0;

            //get desktop dc
            HDC__* hdcDesktop;
            hdcDesktop = JPeg.GetDC(null);

            //copy image to temp dc
            HDC__* hdcTemp;
            hdcTemp = JPeg.CreateCompatibleDC(hdcDesktop);
            HBITMAP__* hTempImage = (HBITMAP__*)JPeg.SelectObject(hdcTemp, pfImage.hBitmap);

            //select this image dc
            HDC__* hdcTargImage;
            hdcTargImage = JPeg.CreateCompatibleDC(hdcDesktop);
            HBITMAP__* hTargImage;
            hTargImage = (HBITMAP__*)JPeg.SelectObject(hdcTargImage, hBitmap);

            const uint SRCCOPY = 0x00CC0020; /* dest = source                   */
            //draw image on this image
            JPeg.BitBlt(hdcTargImage, x, y, pfImage.Width, pfImage.Height,
                hdcTemp, 0, 0, SRCCOPY);

            //deselect images
            JPeg.SelectObject(hdcTargImage, hTargImage);
            JPeg.DeleteDC(hdcTargImage);
            JPeg.SelectObject(hdcTemp, hTempImage);
            JPeg.DeleteDC(hdcTemp);

            //cleanup
            JPeg.ReleaseDC(null, hdcDesktop);
            JPeg.GdiFlush();
        }
        public  IntPtr GetImageDC()
        {
            HDC__* hdcDesktop = JPeg.GetDC(null);
            hdcMem = JPeg.CreateCompatibleDC(hdcDesktop);
            // The screen context is needed only to create a compatible context, so it is released
            // at once while hdcMem stays usable.
            JPeg.ReleaseDC(null, hdcDesktop);
            temp = (HBITMAP__*)JPeg.SelectObject(hdcMem, hBitmap);

            return new IntPtr(hdcMem);
        }
        public  void ReleaseImageDC()
        {
            JPeg.SelectObject(hdcMem, temp);
            JPeg.DeleteDC(hdcMem);
            JPeg.GdiFlush();
            hdcMem = null;
            temp = null;
        }
        public  IntPtr GetHBitmap() { return new IntPtr(hBitmap); }
        public uint GetPixel(int x, int y) { return *((uint*)PixelAt(x, y)); }
        public  void SetPixel(int x, int y, int r, int g, int b)
        {
            PixelData* pixel = PixelAt(x, y);
            pixel->Red = (byte)r;
            pixel->Green = (byte)g;
            pixel->Blue = (byte)b;
        }
        /// <summary>
        /// Out-of-range coordinates are clamped to the nearest edge: with Width 100, an x of 150
        /// becomes 99 and an x of -3 becomes 0.
        /// </summary>
        public PixelData* PixelAt(int x, int y)
        {
            if (x < 0)
            {
                x = 0;
            }
            if (y < 0)
            {
                y = 0;
            }
            if (x >= Width)
            {
                x = Width - 1;
            }
            if (y >= Height)
            {
                y = Height - 1;
            }

            // With BytesPerPixel 3 and ScanLineWidth 300, pixel (2, 1) lies at byte 6 + 300 = 306.
            return (PixelData*)(pBits + x * BytesPerPixel + y * ScanLineWidth);
        }
        public  void Dispose()
        {
            // pBits is cleared together with the bitmap, so the next line frees pixel memory only
            // when there was no bitmap; repeated calls do nothing.
            if (hBitmap != null) { JPeg.DeleteObject(hBitmap); hBitmap = null; pBits = null; }
            if (pBits != null) { JPeg.delete(pBits); pBits = null; }
        }
        public int CalcScanLineBytesTest(int width, int bytesPerPixel)
        {
            int result = width * bytesPerPixel;
            if ((result % 0x04) == 0) return result;
            // Rounds up to the next multiple of four: width 5 at 3 bytes gives 15, which becomes
            // 12 + 4 = 16.
            return ((result / 0x04) * 0x04) + 0x04;
        }
        public int CalcScanLineBytes(int width, int bytesPerPixel)
        {
            int result = (width * bytesPerPixel) % 4;
            // Gives the same result as the test version: 15 leaves a remainder of 3, so 1 is added
            // to make 16, while 12 gets nothing added.
            return (width * bytesPerPixel) + ((result == 0) ? 0 : 4 - result);
        }
    }
}
