// Stand-in for SharpLibrary.WinControls.ScrollBarExStyle (SharpLibrary control library, not available):
// how a ScrollBarEx draws.

namespace SharpLibrary.WinControls
{
	public enum ScrollBarExStyle
	{
		Normal,
		Professional,
		Office2007
	}
}
