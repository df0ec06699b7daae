/*
 * Models a folder tree in memory, with each folder knowing its parent and lazily creating its file
 * and subfolder collections, with itself as owner. Size and IsMissingFiles recurse through the
 * whole subtree on every call, and nothing is cached. FullPath rebuilds a rooted path by walking
 * up the parent chain.
 */
using System.IO;
using System.Collections.Generic;

namespace Normero.Platform.IO
{
	public class DiskFolder
	{
		#region Fields List
		private string _name;
		private DiskFileCollection _files;
		private DiskFolder _parent;
		private DiskFolderCollection _subFolders;
		#endregion
		
		#region Construction/Deconstruction
		/// <summary>
		/// A null parent makes this folder a root.
		/// </summary>
		public DiskFolder(string name) : this(null, name)
		{

		}
		
		public DiskFolder(DiskFolder parent, string name)
		{
			_parent = parent;
			_name = name;
		}
		#endregion
		
		#region Properties List
		/// <summary>
		/// True if any file here or below has size zero or less; subfolders are searched first and
		/// the search stops at the first hit.
		/// </summary>
		public bool IsMissingFiles
		{
			get 
			{
				//check sub files for zero size
				foreach (DiskFolder folder in this.SubFolders)
				{
					if (folder.IsMissingFiles)
						return true;
				}
				
				//check files for zero size
				foreach (DiskFile file in this.Files)
				{
					if (file.Size <= 0)
						return true;
				}
				
				return false;
			}
		}
		
		public DiskFolderCollection SubFolders
		{
			get 
			{
				if (_subFolders == null)
					_subFolders = new DiskFolderCollection(this);
				return _subFolders;
			}
		}
		
		public long Size
		{
			get
			{
				// For example, files of 10 and 20 plus a subfolder totalling 5 give 35.
				long size = 0;
				
				//count sub folders
				foreach (DiskFolder folder in this.SubFolders)
					size += folder.Size;

				//count files
				foreach (DiskFile file in this.Files)
					size += file.Size;
				
				return size;
			}
		}

		public string FullPath
		{
			get
			{
				string path = this.Name;
				DiskFolder parent = this.Parent;
				
				// With root "a", child "b" and grandchild "c", the path grows to a\b\c and is
				// returned as "\a\b\c" on Windows.
				while (parent != null)
				{
					path = Path.Combine(parent.Name, path);
					
					//move up to the parent's parent.
					parent = parent.Parent;
				}
				
				return string.Format("{0}{1}", Path.DirectorySeparatorChar, path);
			}
		}
		
		public DiskFolder Parent
		{
			get { return _parent; }
		}
		
		public string Name
		{
			get { return _name; }
		}
		
		public DiskFileCollection Files
		{
			get
			{
				if (_files == null)
					_files = new DiskFileCollection(this);
				return _files;
			}
		}
		#endregion
	}
}
