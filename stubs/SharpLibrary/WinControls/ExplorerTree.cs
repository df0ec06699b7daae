// Stand-in for SharpLibrary.WinControls.ExplorerTree (SharpLibrary control library, not available):
// a tree of the computer's folders as the shell shows them: the desktop at the root, under it the
// documents folder, the computer with its drives, and the desktop's own folders. Each node's Tag is
// a TreeNodeData with the folder's path; sub-folders are read when a node is first expanded.

using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SharpLibrary.Win32;

namespace SharpLibrary.WinControls
{
	public class ExplorerTree : TreeView, ISupportInitialize
	{
		private bool _hideFilesWithoutExtension;
		private bool _hideZipFolders;
		private bool _optimisticFiltering = true;
		private bool _useXPThemedCheckBoxes;
		private TreeNode _documentsNode;
		private TreeNode _computerNode;

		/// <summary>
		/// Raised when a folder is selected.
		/// </summary>
		public event SelectedExplorerNodeChangeEventHandler SelectedExplorerNodeChange;

		public ExplorerTree()
		{
			InsertRootFolder(ShellSpecialFolder.Desktop, false);
		}

		/// <summary>
		/// The tree shows folders only; files never show.
		/// </summary>
		public bool HideFilesWithoutExtension
		{
			get { return _hideFilesWithoutExtension; }
			set { _hideFilesWithoutExtension = value; }
		}

		/// <summary>
		/// The tree shows zip files as files, not as folders, so they never show.
		/// </summary>
		public bool HideZipFolders
		{
			get { return _hideZipFolders; }
			set { _hideZipFolders = value; }
		}

		public bool OptimisticFiltering
		{
			get { return _optimisticFiltering; }
			set { _optimisticFiltering = value; }
		}

		public bool UseXPThemedCheckBoxes
		{
			get { return _useXPThemedCheckBoxes; }
			set { _useXPThemedCheckBoxes = value; }
		}

		/// <summary>
		/// Rebuilds the tree with the given folder at the root, optionally expanding the root.
		/// </summary>
		public void InsertRootFolder(ShellSpecialFolder folder, bool expand)
		{
			BeginUpdate();
			try
			{
				Nodes.Clear();
				string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				TreeNode root = new TreeNode("Desktop");
				root.Tag = new TreeNodeData(desktop);
				Nodes.Add(root);

				_documentsNode = NewFolderNode(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "My Documents");
				root.Nodes.Add(_documentsNode);

				_computerNode = new TreeNode("My Computer");
				TreeNodeData computer = new TreeNodeData("");
				computer.ChildrenLoaded = true;
				_computerNode.Tag = computer;
				root.Nodes.Add(_computerNode);
				foreach (DriveInfo drive in DriveInfo.GetDrives())
				{
					if (drive.DriveType != DriveType.Unknown && drive.DriveType != DriveType.Ram && drive.IsReady && drive.RootDirectory.Exists)
					{
						_computerNode.Nodes.Add(NewFolderNode(drive.RootDirectory.FullName, drive.Name));
					}
				}

				LoadChildren(root);
				if (expand)
				{
					root.Expand();
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Selects the node of a folder, expanding the nodes above it so it shows, and expands the
		/// folder itself if asked. When the folder isn't in the tree, the deepest folder above it is
		/// selected.
		/// </summary>
		public void SetCurrentFolderEnsureVisibility(string folder, bool expand)
		{
			if (string.IsNullOrEmpty(folder) || Nodes.Count == 0)
			{
				return;
			}
			folder = Normalize(folder);

			TreeNode node = FindFolderNode(folder);
			if (node == null)
			{
				return;
			}
			SelectedNode = node;
			node.EnsureVisible();
			if (expand)
			{
				node.Expand();
			}
		}

		private TreeNode FindFolderNode(string folder)
		{
			TreeNode root = Nodes[0];
			if (SamePath(PathOf(root), folder))
			{
				return root;
			}

			// Start from the documents folder when the folder is in it, else from the drive that
			// holds it.
			TreeNode node = null;
			if (IsUnder(folder, PathOf(_documentsNode)))
			{
				node = _documentsNode;
			}
			else
			{
				foreach (TreeNode drive in _computerNode.Nodes)
				{
					if (IsUnder(folder, PathOf(drive)) && (node == null || PathOf(drive).Length > PathOf(node).Length))
					{
						node = drive;
					}
				}
			}
			if (node == null)
			{
				return null;
			}

			// Walk down one folder at a time.
			while (!SamePath(PathOf(node), folder))
			{
				LoadChildren(node);
				node.Expand();
				TreeNode next = null;
				foreach (TreeNode child in node.Nodes)
				{
					if (child.Tag != null && IsUnder(folder, PathOf(child)))
					{
						next = child;
						break;
					}
				}
				if (next == null)
				{
					break;
				}
				node = next;
			}
			return node;
		}

		private static string PathOf(TreeNode node)
		{
			return ((TreeNodeData)node.Tag).GetPath();
		}

		private static string Normalize(string path)
		{
			if (Path.DirectorySeparatorChar == '/')
			{
				path = path.Replace('\\', '/');
			}
			string root = Path.GetPathRoot(path);
			if (path.Length > root.Length)
			{
				path = path.TrimEnd(Path.DirectorySeparatorChar);
			}
			return path;
		}

		private static bool SamePath(string a, string b)
		{
			return string.Equals(Normalize(a), Normalize(b), PathComparison);
		}

		/// <summary>
		/// True when path is the folder itself or lies in it.
		/// </summary>
		private static bool IsUnder(string path, string folder)
		{
			if (folder.Length == 0)
			{
				return false;
			}
			folder = Normalize(folder);
			if (string.Equals(path, folder, PathComparison))
			{
				return true;
			}
			string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
			return path.StartsWith(prefix, PathComparison);
		}

		private static StringComparison PathComparison
		{
			get { return Path.DirectorySeparatorChar == '/' ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
		}

		/// <summary>
		/// A folder node; a folder with sub-folders gets a placeholder child (no Tag) so it shows
		/// as expandable until it is read.
		/// </summary>
		private static TreeNode NewFolderNode(string path, string text)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = new TreeNodeData(path);
			if (HasSubFolders(path))
			{
				node.Nodes.Add(new TreeNode(""));
			}
			return node;
		}

		private static bool HasSubFolders(string path)
		{
			try
			{
				foreach (string folder in Directory.EnumerateDirectories(path))
				{
					if (IsShown(folder))
					{
						return true;
					}
				}
			}
			catch (Exception)
			{
				// Folders that can't be read show as having none.
			}
			return false;
		}

		private static bool IsShown(string folder)
		{
			try
			{
				return (File.GetAttributes(folder) & (FileAttributes.Hidden | FileAttributes.System)) == 0
					&& !Path.GetFileName(folder).StartsWith(".");
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void AddSubFolders(TreeNode node)
		{
			string path = PathOf(node);
			string[] folders;
			try
			{
				folders = Directory.GetDirectories(path);
			}
			catch (Exception)
			{
				return;
			}
			Array.Sort(folders, StringComparer.CurrentCultureIgnoreCase);
			foreach (string folder in folders)
			{
				if (IsShown(folder))
				{
					node.Nodes.Add(NewFolderNode(folder, Path.GetFileName(folder)));
				}
			}
		}

		/// <summary>
		/// Reads the sub-folders of a folder node the first time, in place of its placeholder.
		/// </summary>
		private void LoadChildren(TreeNode node)
		{
			TreeNodeData data = (TreeNodeData)node.Tag;
			if (data.ChildrenLoaded)
			{
				return;
			}
			data.ChildrenLoaded = true;
			for (int i = node.Nodes.Count - 1; i >= 0; i--)
			{
				if (node.Nodes[i].Tag == null)
				{
					node.Nodes.RemoveAt(i);
				}
			}
			AddSubFolders(node);
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			LoadChildren(e.Node);
			base.OnBeforeExpand(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (SelectedExplorerNodeChange != null && e.Node != null && e.Node.Tag != null)
			{
				SelectedExplorerNodeChange(this, (TreeNodeData)e.Node.Tag);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
