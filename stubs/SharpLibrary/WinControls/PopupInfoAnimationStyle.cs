// Stand-in for SharpLibrary.WinControls.PopupInfoAnimationStyle (SharpLibrary control library, not available):
// how a PopupInfo appears and goes.

namespace SharpLibrary.WinControls
{
	public enum PopupInfoAnimationStyle
	{
		None,
		FadeInOut,
		FadeInFadeOut = FadeInOut
	}
}
