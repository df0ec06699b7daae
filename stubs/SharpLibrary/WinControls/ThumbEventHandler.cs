// Stand-in for SharpLibrary.WinControls.ThumbEventHandler (SharpLibrary control library, not
// available): reports how far the thumb of a ScrollBarEx was dragged.

namespace SharpLibrary.WinControls
{
	public delegate void ThumbEventHandler(object sender, int delta);
}
