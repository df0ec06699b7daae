using System.Runtime.InteropServices;

namespace QuareTor
{
    /// <summary>
    /// Describes a device-independent bitmap to CreateDIBSection and GetDIBits; the images here
    /// have no colour table, so the header is all of it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagBITMAPINFO
    {
        public tagBITMAPINFOHEADER bmiHeader;
    }
}
