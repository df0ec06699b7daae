// Stand-in for SharpLibrary.WinControls.TabsStyle (SharpLibrary control library, not available):
// how a TabControlEx draws its tabs.

namespace SharpLibrary.WinControls
{
	public enum TabsStyle
	{
		Normal,
		FlatStyle,
		Don2
	}
}
