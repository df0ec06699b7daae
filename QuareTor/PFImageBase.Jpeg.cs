/*
 * Keeps an image as a 24- or 32-bit top-down DIB section and moves pixels into and out of it
 * through GDI and the IJL JPEG calls on JPeg. ResetImageSize sets Width, Height, BytesPerPixel,
 * ScanLineWidth, imageSize, bi, hBitmap and pBits, and every other method depends on those fields.
 * SetInternalData and ReadJpeg call it before they write any pixels. WriteJpeg only reads pBits,
 * so an image must exist before it is called. Both JPEG methods record imageSizeCompressed.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareTor
{
    public unsafe partial class PFImageBase
    {
        // IJL read and write modes (JPEG data in memory) and the DIB colour order
        private const int IJL_JBUFF_READPARAMS = 1;
        private const int IJL_JBUFF_READWHOLEIMAGE = 3;
        private const int IJL_JBUFF_WRITEWHOLEIMAGE = 9;
        private const int IJL_BGR = 2;
        /// <summary>
        /// ijlRead and ijlWrite report success by returning IJL_OK, and any other code is treated
        /// as a failure.
        /// </summary>
        private const int IJL_OK = 0;

        private const uint DIB_RGB_COLORS = 0;
        private const uint BI_RGB = 0;

        /// <summary>
        /// Replaces the image with a black top-down DIB section of the given size and depth (24 or
        /// 32 bits), whose pixels are pBits.
        /// </summary>
        public void ResetImageSize(int width, int height, int bitsPerPixel)
        {
            // Dispose runs before any field is overwritten, so it still sees the old image.
            Dispose();
            Width = width;
            Height = height;
            // 24 bits gives 3 bytes per pixel and 32 bits gives 4.
            BytesPerPixel = bitsPerPixel / 8;
            ScanLineWidth = CalcScanLineBytes(width, BytesPerPixel);
            imageSize = ScanLineWidth * height;

            bi = new tagBITMAPINFOHEADER();
            bi.biSize = (uint)sizeof(tagBITMAPINFOHEADER);
            bi.biWidth = width;
            // A negative height makes the DIB top-down, so the first row in memory is the top row.
            bi.biHeight = -height;
            bi.biPlanes = 1;
            bi.biBitCount = (ushort)bitsPerPixel;
            bi.biCompression = BI_RGB;
            bi.biSizeImage = (uint)imageSize;

            tagBITMAPINFO info = new tagBITMAPINFO();
            info.bmiHeader = bi;
            void* bits = null;
            // With a null DC, CreateDIBSection allocates the pixel memory itself and writes its
            // address into bits.
            hBitmap = JPeg.CreateDIBSection(null, &info, DIB_RGB_COLORS, &bits, null, 0);
            pBits = (byte*)bits;
        }

        /// <summary>
        /// Makes this image a 32-bit copy of the pixels of the bitmap hbmp, which stays the
        /// caller's.
        /// </summary>
        protected void SetInternalData(int hbmp)
        {
            HDC__* hdcDesktop = JPeg.GetDC(null);
            tagBITMAPINFO info = new tagBITMAPINFO();
            info.bmiHeader.biSize = (uint)sizeof(tagBITMAPINFOHEADER);
            // Because the bits buffer is null and biBitCount is zero, this call only fills the
            // header with hbmp's size.
            JPeg.GetDIBits(hdcDesktop, (HBITMAP__*)hbmp, 0, 0, null, &info, DIB_RGB_COLORS);

            // Math.Abs is needed because a top-down source bitmap reports a negative biHeight.
            ResetImageSize(info.bmiHeader.biWidth, Math.Abs(info.bmiHeader.biHeight), 32);
            // Swapping in bi makes the second call convert the pixels to this image's 32-bit
            // top-down layout.
            info.bmiHeader = bi;
            JPeg.GetDIBits(hdcDesktop, (HBITMAP__*)hbmp, 0, (uint)Height, pBits, &info, DIB_RGB_COLORS);
            JPeg.ReleaseDC(null, hdcDesktop);
        }

        /// <summary>
        /// Replaces the image with the pixels of the JPEG file data jpeg, as a 32-bit image of the
        /// JPEG's size.
        /// </summary>
        public void ReadJpeg(byte[] jpeg)
        {
            // The array is pinned so that data stays valid while the native calls use it.
            fixed (byte* data = jpeg)
            {
                _JPEG_CORE_PROPERTIES jcprops;
                JPeg.ijlInit(&jcprops);
                try
                {
                    jcprops.JPGBytes = data;
                    jcprops.JPGSizeBytes = (uint)jpeg.Length;
                    // The first read parses only the header, which fills JPGWidth and JPGHeight.
                    if (JPeg.ijlRead(&jcprops, IJL_JBUFF_READPARAMS) != IJL_OK)
                    {
                        throw new FormatException("The data is not a JPEG image that can be read.");
                    }

                    ResetImageSize((int)jcprops.JPGWidth, (int)jcprops.JPGHeight, 32);
                    jcprops.DIBBytes = pBits;
                    jcprops.DIBWidth = (uint)Width;
                    jcprops.DIBHeight = -Height;
                    jcprops.DIBChannels = (uint)BytesPerPixel;
                    // This is the stride minus the pixel bytes. For 32-bit pixels it is zero
                    // whenever ScanLineWidth equals Width times 4.
                    jcprops.DIBPadBytes = (uint)(ScanLineWidth - Width * BytesPerPixel);
                    jcprops.DIBColor = IJL_BGR;
                    if (JPeg.ijlRead(&jcprops, IJL_JBUFF_READWHOLEIMAGE) != IJL_OK)
                    {
                        throw new FormatException("The JPEG image could not be decoded.");
                    }
                    // This is recorded only when decoding succeeds.
                    imageSizeCompressed = jpeg.Length;
                }
                finally
                {
                    // ijlFree runs even when a read throws.
                    JPeg.ijlFree(&jcprops);
                }
            }
        }

        /// <summary>
        /// The image as JPEG file data, at quality 1 (smallest) to 100 (best).
        /// </summary>
        public byte[] WriteJpeg(int quality)
        {
            _JPEG_CORE_PROPERTIES jcprops;
            JPeg.ijlInit(&jcprops);
            try
            {
                jcprops.DIBBytes = pBits;
                jcprops.DIBWidth = (uint)Width;
                jcprops.DIBHeight = -Height;
                jcprops.DIBChannels = (uint)BytesPerPixel;
                jcprops.DIBPadBytes = (uint)(ScanLineWidth - Width * BytesPerPixel);
                jcprops.DIBColor = IJL_BGR;
                jcprops.jquality = (uint)quality;
                if (JPeg.ijlWrite(&jcprops, IJL_JBUFF_WRITEWHOLEIMAGE) != IJL_OK)
                {
                    throw new InvalidOperationException("The image could not be encoded as JPEG.");
                }
                // JPGSizeBytes and JPGBytes describe the encoded data, which is copied into a
                // managed array before ijlFree runs.
                byte[] jpeg = new byte[jcprops.JPGSizeBytes];
                Marshal.Copy((IntPtr)jcprops.JPGBytes, jpeg, 0, jpeg.Length);
                imageSizeCompressed = jpeg.Length;
                return jpeg;
            }
            finally
            {
                JPeg.ijlFree(&jcprops);
            }
        }
    }
}
