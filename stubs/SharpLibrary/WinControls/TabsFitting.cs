// Stand-in for SharpLibrary.WinControls.TabsFitting (SharpLibrary control library, not available):
// how a TabControlEx sizes its tabs.

namespace SharpLibrary.WinControls
{
	public enum TabsFitting
	{
		Normal,
		OneRow,
		Expand
	}
}
