namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the file utilities: new Utilities2() creates Utilities2Class.
    /// </summary>
    [ComImport, Guid("DCC81970-2060-4134-BBA0-85018A907CC6"), CoClass(typeof(Utilities2Class))]
    public interface Utilities2 : IUtilities2
    {
    }
}
