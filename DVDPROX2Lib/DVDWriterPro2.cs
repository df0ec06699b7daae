namespace DVDPROX2Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the disc writer: new DVDWriterPro2() creates DVDWriterPro2Class.
    /// </summary>
    [ComImport, Guid("8E92A015-9FC6-495D-BDE5-1D5201329649"), CoClass(typeof(DVDWriterPro2Class))]
    public interface DVDWriterPro2 : IDVDWriterPro2, _IDVDWriterPro2Events_Event {
    }
}
