using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// What the engine measured: the mean luminance (0 to 255) before and after correction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I2E_Statistics
    {
        public int MeanBefore;
        public int MeanAfter;
    }
}
