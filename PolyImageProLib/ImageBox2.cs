namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the image box: new ImageBox2() creates ImageBox2Class. The
    /// properties the program sets and reads stand here, beside the methods of IImageBox2.
    /// </summary>
    [ComImport, Guid("0BA98F88-734F-48B1-A08D-856EF48557A9"), CoClass(typeof(ImageBox2Class))]
    public interface ImageBox2 : IImageBox2, _IImageBox2Events_Event
    {
        string ImageComments { get; set; }
        bool AutoscaleImage { get; set; }
        bool AutoDetectFormat { get; set; }
        bool DisplayTransparencies { get; set; }
        bool UsePSDCompositeImage { get; set; }
        bool JPEG_BestAccuracy { get; set; }
        bool FastScaleThumbnails { get; set; }
        short JPEG_SaveQuality { get; set; }
        int ImageWidth { get; }
        int ImageHeight { get; }
    }
}
