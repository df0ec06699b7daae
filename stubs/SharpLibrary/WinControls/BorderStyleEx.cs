// Stand-in for SharpLibrary.WinControls.BorderStyleEx (SharpLibrary control library, not available):
// the border a control draws around itself.

namespace SharpLibrary.WinControls
{
	public enum BorderStyleEx
	{
		None,
		FixedSingle
	}
}
