// Stand-in for SharpLibrary.WinControls.NavigationBarSelectedPanelIndexChangeEventHandler
// (SharpLibrary control library, not available): tells that another panel of a NavigationBar was
// selected.

namespace SharpLibrary.WinControls
{
	public delegate void NavigationBarSelectedPanelIndexChangeEventHandler(NavigationBar bar, int panelIndex);
}
