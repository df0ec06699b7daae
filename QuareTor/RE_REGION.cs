using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// A red eye found by ReDetect: its box in pixels (Right and Bottom excluded), linked to the
    /// next one in the list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct RE_REGION
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
        public RE_REGION* Next;
    }
}
