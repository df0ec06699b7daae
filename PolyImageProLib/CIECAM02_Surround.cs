/*
 * Defines three surround conditions with fixed integer values: Average 1, Dim 2 and Dark 3.
 */
namespace PolyImageProLib
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable, ComVisible(false)]
    public enum CIECAM02_Surround
    {
        Average_Surround = 1,
        Dark_Surround = 3,
        Dim_Surround = 2
    }
}
