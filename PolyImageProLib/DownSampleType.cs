/*
 * Modes are numbered 0 to 4; dsNone equals EliminatePixels (0), and both average aliases equal
 * AverageColors (3).
 */
namespace PolyImageProLib
{
    public enum DownSampleType
    {
        EliminatePixels,
        FavorBlack,
        FavorWhite,
        AverageColors,
        DownSampleTypeHighBit,
        dsNone = EliminatePixels,
        DownSampleAverage = AverageColors,
        DownSampleTypeAverage = AverageColors
    }
}
