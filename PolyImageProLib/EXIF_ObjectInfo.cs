namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of a photo's EXIF record: new EXIF_ObjectInfo() creates
    /// EXIF_ObjectInfoClass. The GPS tags that GpsInfo copies are read through these properties;
    /// a tag the photo lacks reads as null or 0.
    /// </summary>
    [ComImport, Guid("27EABB57-9A41-4B55-A7EA-0E9F268B8999"), CoClass(typeof(EXIF_ObjectInfoClass))]
    public interface EXIF_ObjectInfo : IEXIF_ObjectInfo
    {
        string GPSVersion { get; }
        string GPSLatitudeRef { get; }
        string GPSLongitudeRef { get; }
        int GPSAltitudeRef { get; }
        double GPSAltitude { get; }
        string GPSSatellites { get; }
        string GPSStatus { get; }
        string GPSMeasureMode { get; }
        double GPSDOP { get; }
        string GPSSpeedRef { get; }
        double GPSSpeed { get; }
        string GPSTrackRef { get; }
        double GPSTrack { get; }
        double GPSImgDirection { get; }
        string GPSMapDatum { get; }
        string GPSDestLatitudeRef { get; }
        string GPSDestLongitudeRef { get; }
        string GPSDestBearingRef { get; }
        double GPSDestBearing { get; }
        string GPSDestDistanceRef { get; }
        double GPSDestDistance { get; }
        string GPSDateStamp { get; }
        int GPSDifferential { get; }
    }
}
