using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// One pixel of a DIB as it lies in memory: blue, green, then red.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PixelData
    {
        public byte Blue;
        public byte Green;
        public byte Red;
    }
}
