using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// How much of its correction the engine applies, 0 to 100.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I2E_Parameters
    {
        public int Strength;
    }
}
