// Stand-in for SharpLibrary.Menus.PopupMenuStyle (SharpLibrary control library, not available):
// the look of a PopupMenu.

namespace SharpLibrary.Menus
{
	public enum PopupMenuStyle
	{
		Standard,
		OfficeXP
	}
}
