using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Utility
{
    /// <summary>
    /// Values are explicit and out of order, so a new member needs a number not already used.
    /// </summary>
    public enum ImageFileFormat
    {
        AnyPhoto = 1,
        AnyVideo = 3,
        AdobeDng = 70,
        AdobePhotoShopPsd = 31,
        ApplePict = 33,
        Bmp = 2,
        CanonCrw = 52,
        FlashPixFpx = 34,
        FujiRaf = 58,
        Gif = 66,
        IconIco = 42,
        Jpg = 4,
        Jpg2000 = 56,
        KodakDCS = 48,
        LeicaRaw = 64,
        MinoltaMrw = 55,
        NikonNef = 47,
        OlympusOrf = 57,
        PaintShopPsp = 40,
        PaintShopPspEx = 150,
        PentaxPef = 61,
        Png = 11,
        Raw = 59,
        SonySrf = 63,
        TargaTga = 16,
        Tiff = 18,
        TiffLzw = 24,
        TiffZip = 54,
        Unknown = 30,
        WindowsMetaFileWmf = 29,
        WBmp = 41,

        /// <summary>
        /// Video formats use 100 to 105.
        /// </summary>
        Avi = 100,
        Mpg = 101,
        Wmv = 102,
        Mov = 103,
        Mp4 = 104,
        MoxtraMeet = 105,

        Pfx = 200,

        /// <summary>
        /// Other names the callers use for the members above.
        /// </summary>
        Image = AnyPhoto,
        Video = AnyVideo,
        Jpeg = Jpg,
        NativeJpeg = Jpg,
        Unsupported = Unknown,
        PFF = Pfx
    }

}
