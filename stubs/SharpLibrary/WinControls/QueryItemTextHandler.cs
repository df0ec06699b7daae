// Stand-in for SharpLibrary.WinControls.QueryItemTextHandler (SharpLibrary control library, not
// available): asks the owner of a virtual ListViewEx for the text of one cell.

namespace SharpLibrary.WinControls
{
	public delegate void QueryItemTextHandler(int item, int subItem, out string text);
}
