// Stand-in for SharpLibrary.WinControls.TreeNodeData (SharpLibrary control library, not available):
// what an ExplorerTree keeps in the Tag of each node, the folder the node stands for.

namespace SharpLibrary.WinControls
{
	public class TreeNodeData
	{
		private readonly string _path;

		public TreeNodeData(string path)
		{
			_path = path;
		}

		/// <summary>
		/// Whether the node's sub-folders have been read.
		/// </summary>
		internal bool ChildrenLoaded { get; set; }

		/// <summary>
		/// The folder's path; empty for a node that is no folder (the computer).
		/// </summary>
		public string GetPath()
		{
			return _path;
		}
	}
}
