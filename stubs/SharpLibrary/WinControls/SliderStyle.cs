// Stand-in for SharpLibrary.WinControls.SliderStyle (SharpLibrary control library, not available):
// how a skinned slider draws its track.

namespace SharpLibrary.WinControls
{
	public enum SliderStyle
	{
		Skinned,
		XPThemed
	}
}
