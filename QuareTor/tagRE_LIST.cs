using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// The red eyes ReDetect found, taken off one by one with ReListRemoveFirst.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct tagRE_LIST
    {
        public RE_REGION* First;
        public int Count;
    }
}
