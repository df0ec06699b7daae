// Stand-in for SharpLibrary.WinControls.Orientation (SharpLibrary control library, not available):
// the direction of an image strip.

namespace SharpLibrary.WinControls
{
	public enum Orientation
	{
		Horizontal,
		Vertical
	}
}
