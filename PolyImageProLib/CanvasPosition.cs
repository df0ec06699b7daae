/*
 * Names three canvas placements, numbered 0 to 2 in declared order.
 */
namespace PolyImageProLib
{
    public enum CanvasPosition
    {
        UpperLeftPos,
        CenterPos,
        TiledPos
    }
}
