using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// The state of one ijlRead or ijlWrite call. The DIB fields describe the pixels (a negative
    /// DIBHeight runs top-down, DIBPadBytes follow each row); the JPG fields the JPEG data in
    /// memory. ijlWrite puts the JPEG it makes in JPGBytes and JPGSizeBytes; that buffer is the
    /// codec's (jprops) and goes when ijlFree is called.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _JPEG_CORE_PROPERTIES
    {
        public byte* DIBBytes;
        public uint DIBWidth;
        public int DIBHeight;
        public uint DIBPadBytes;
        public uint DIBChannels;
        public int DIBColor;
        public byte* JPGBytes;
        public uint JPGSizeBytes;
        public uint JPGWidth;
        public uint JPGHeight;
        public uint jquality;
        public void* jprops;
    }
}
