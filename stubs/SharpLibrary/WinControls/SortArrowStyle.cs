// Stand-in for SharpLibrary.WinControls.SortArrowStyle (SharpLibrary control library, not available):
// how a ListViewEx draws its sort arrow.

namespace SharpLibrary.WinControls
{
	public enum SortArrowStyle
	{
		Normal,
		Flat
	}
}
