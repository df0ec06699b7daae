using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// The pixel layout shared by the engine's input and output images: 3 or 4 bytes, blue first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I2E_ImageInfo
    {
        public int BytesPerPixel;
    }
}
