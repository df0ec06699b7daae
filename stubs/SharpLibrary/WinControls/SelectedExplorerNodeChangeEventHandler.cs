// Stand-in for SharpLibrary.WinControls.SelectedExplorerNodeChangeEventHandler (SharpLibrary control
// library, not available): tells which folder was selected in an ExplorerTree.

namespace SharpLibrary.WinControls
{
	public delegate void SelectedExplorerNodeChangeEventHandler(ExplorerTree et, TreeNodeData tnd);
}
