using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// The GDI header of a device-independent bitmap: its size, depth and layout. A negative
    /// biHeight makes the rows run top-down.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagBITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;
    }
}
