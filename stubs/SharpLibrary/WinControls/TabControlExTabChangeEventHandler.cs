// Stand-in for SharpLibrary.WinControls.TabControlExTabChangeEventHandler (SharpLibrary control
// library, not available): tells which page of a TabControlEx was selected.

namespace SharpLibrary.WinControls
{
	public delegate void TabControlExTabChangeEventHandler(TabPageEx page);
}
