// Stand-in for SharpLibrary.Win32.ShellSpecialFolder (SharpLibrary control library, not available):
// the shell folders an ExplorerTree can be rooted at.

namespace SharpLibrary.Win32
{
	public enum ShellSpecialFolder
	{
		Desktop
	}
}
