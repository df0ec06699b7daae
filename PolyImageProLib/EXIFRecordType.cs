/*
 * The numbers 1 to 10 match the EXIF/TIFF field type codes, and no member is 0, so
 * default(EXIFRecordType) names no type.
 */
namespace PolyImageProLib
{
    public enum EXIFRecordType
    {
        EXIF_BYTE = 1,
        EXIF_ASCII = 2,
        EXIF_USHORT = 3,
        EXIF_ULONG = 4,
        EXIF_RATIONAL = 5,
        EXIF_SBYTE = 6,
        EXIF_UNDEFINED = 7,
        EXIF_SSHORT = 8,
        EXIF_SLONG = 9,
        EXIF_SRATIONAL = 10
    }
}
