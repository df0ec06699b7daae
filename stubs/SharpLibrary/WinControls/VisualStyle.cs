// Stand-in for SharpLibrary.WinControls.VisualStyle (SharpLibrary control library, not available):
// the drawing styles callers pick for the library's controls; the stand-ins draw with the plain WinForms look.

namespace SharpLibrary.WinControls
{
	public enum VisualStyle
	{
		Windows,
		XP,
		WindowsXP,
		MSOffice,
		Office2003,
		Office2007,
		Toolbar
	}
}
