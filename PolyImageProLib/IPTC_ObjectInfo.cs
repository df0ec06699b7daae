namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of a photo's IPTC record: new IPTC_ObjectInfo() creates
    /// IPTC_ObjectInfoClass.
    /// </summary>
    [ComImport, Guid("A90D14A9-0202-49F3-B0DD-EE6B59F22632"), CoClass(typeof(IPTC_ObjectInfoClass))]
    public interface IPTC_ObjectInfo : IIPTC_ObjectInfo
    {
    }
}
