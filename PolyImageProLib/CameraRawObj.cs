namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of a camera raw image: new CameraRawObj() creates CameraRawObjClass.
    /// </summary>
    [ComImport, Guid("55C3FCCE-FAF9-4814-911D-5F9362D0EA4E"), CoClass(typeof(CameraRawObjClass))]
    public interface CameraRawObj : ICameraRawObj
    {
    }
}
