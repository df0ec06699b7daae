// Stand-in for SharpLibrary.WinControls.TabsLocation (SharpLibrary control library, not available):
// where a TabControlEx puts its tabs.

namespace SharpLibrary.WinControls
{
	public enum TabsLocation
	{
		Top,
		Bottom
	}
}
