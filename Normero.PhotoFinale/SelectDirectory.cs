using System;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Lets the user pick a folder: shows the folder browser starting at DirectoryPathIn, with
	/// DescriptionText above the tree. On OK, DirectoryPathOut is the folder picked.
	/// </summary>
	public class SelectDirectory
	{
		private bool _onlyFilesystem;
		private string _descriptionText = "";
		private string _directoryPathIn = "";
		private string _directoryPathOut = "";

		/// <summary>
		/// Only folders of the file system may be picked (the folder browser offers no other
		/// kind).
		/// </summary>
		public bool OnlyFilesystem
		{
			get { return _onlyFilesystem; }
			set { _onlyFilesystem = value; }
		}

		public string DescriptionText
		{
			get { return _descriptionText; }
			set { _descriptionText = value; }
		}

		/// <summary>
		/// The folder selected when the dialog opens.
		/// </summary>
		public string DirectoryPathIn
		{
			get { return _directoryPathIn; }
			set { _directoryPathIn = value; }
		}

		/// <summary>
		/// The folder picked, set when the dialog closes with OK.
		/// </summary>
		public string DirectoryPathOut
		{
			get { return _directoryPathOut; }
		}

		public DialogResult ShowDialog()
		{
			return ShowDialog(null);
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = _descriptionText;
				dialog.SelectedPath = _directoryPathIn;
				dialog.ShowNewFolderButton = true;

				DialogResult result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
				if (result == DialogResult.OK)
				{
					_directoryPathOut = dialog.SelectedPath;
				}
				return result;
			}
		}
	}
}
