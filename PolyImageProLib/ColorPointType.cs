/*
 * Three point kinds numbered 0 to 2; cpPoint is another name for WhitePoint (0).
 */
namespace PolyImageProLib
{
    public enum ColorPointType
    {
        WhitePoint,
        GrayPoint,
        BlackPoint,
        cpPoint = WhitePoint
    }
}
