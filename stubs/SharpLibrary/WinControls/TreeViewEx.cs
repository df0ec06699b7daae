// Stand-in for SharpLibrary.WinControls.TreeViewEx (SharpLibrary control library, not available):
// a WinForms tree view that takes its icons from an ImageListEx and keeps a list of selected nodes.

using System.Collections.Generic;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class TreeViewEx : TreeView
	{
		private ImageListEx _imageListEx;
		private ImageList _checkedImageList;
		private readonly List<TreeNode> _selectedNodes = new List<TreeNode>();

		/// <summary>
		/// The icons of the nodes.
		/// </summary>
		public ImageListEx ImageListEx
		{
			get { return _imageListEx; }
			set
			{
				_imageListEx = value;
				ImageList = value != null ? value.ImageList : null;
			}
		}

		/// <summary>
		/// Check box images of the caller's own; the stand-in draws the standard check boxes.
		/// </summary>
		public ImageList CheckedImageList
		{
			get { return _checkedImageList; }
			set { _checkedImageList = value; }
		}

		/// <summary>
		/// The selected nodes: the node selected last, until the list is cleared.
		/// </summary>
		public List<TreeNode> SelectedNodes
		{
			get { return _selectedNodes; }
		}

		public bool UseCustomDoubleBuffering
		{
			get { return DoubleBuffered; }
			set { DoubleBuffered = value; }
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			_selectedNodes.Clear();
			if (e.Node != null)
			{
				_selectedNodes.Add(e.Node);
			}
			base.OnAfterSelect(e);
		}
	}
}
