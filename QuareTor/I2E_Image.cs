using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// The pixels of an image handed to the correction engine: Stride bytes to a row, rows
    /// top-down.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct I2E_Image
    {
        public byte* Bits;
        public int Width;
        public int Height;
        public int Stride;
    }
}
