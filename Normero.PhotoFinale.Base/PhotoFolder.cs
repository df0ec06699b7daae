using System;
using System.Collections.Generic;
using System.IO;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// A folder of photos on disk as the catalogue sees it: the photo and movie files directly in
	/// it, and the name it is shown under.
	/// </summary>
	public class PhotoFolder : PhotoCollection
	{
		private string _directory;

		/// <summary>
		/// The folder (made when it does not exist yet) with its photos, their attributes read.
		/// </summary>
		public PhotoFolder(string directory) : this(directory, true)
		{
		}

		/// <summary>
		/// The folder (made when it does not exist yet) with its photos; readAttributes reads
		/// the size, date and camera of those not read before.
		/// </summary>
		public PhotoFolder(string directory, bool readAttributes)
		{
			System.IO.Directory.CreateDirectory(directory);
			SetDirectory(directory);
			Sync(_directory, readAttributes);
		}

		/// <summary>
		/// A folder of the catalogue as it was kept, with the name it had; its photos are read
		/// from disk when it is there, else taken from the catalogue.
		/// </summary>
		internal PhotoFolder(string directory, string name)
		{
			SetDirectory(directory);
			if (name != null && name != "")
			{
				Name = name;
			}
			if (System.IO.Directory.Exists(_directory))
			{
				Sync(_directory, false);
			}
			else
			{
				foreach (string path in PhotoArchive.PhotoPathsIn(_directory))
				{
					base.Add(PhotoArchive.GetPhotoInfo(path), false, true);
				}
			}
		}

		/// <summary>
		/// Makes a new, empty folder in the folder photos are added from (My Pictures at first).
		/// </summary>
		public static PhotoFolder Create()
		{
			string baseDirectory = (string)Config.GetValue("Add Folder Start Directory");
			if (baseDirectory == null || baseDirectory == "")
			{
				baseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			}
			string path = DefaultFile.GetNewPicturesFolder(baseDirectory, "New Folder");
			return new PhotoFolder(path);
		}

		/// <summary>
		/// The folder's full path, ending with a separator.
		/// </summary>
		public string Directory
		{
			get { return _directory; }
		}

		/// <summary>
		/// The total size of the photos' files in bytes.
		/// </summary>
		public long StorageSize
		{
			get
			{
				long size = 0;
				foreach (PhotoInfo photoInfo in this)
				{
					size += photoInfo.FileSize;
				}
				return size;
			}
		}

		/// <summary>
		/// Reads the folder again from disk, for photos added or deleted there.
		/// </summary>
		public override void Sync()
		{
			Sync(_directory, false);
		}

		/// <summary>
		/// Makes the folder's photos those of the given directory, which becomes the folder's;
		/// readAttributes reads the size, date and camera of those not read before.
		/// </summary>
		public override void Sync(string directory, bool readAttributes)
		{
			SetDirectory(directory);
			List<PhotoInfo> photos = new List<PhotoInfo>();
			if (System.IO.Directory.Exists(_directory))
			{
				string[] files = System.IO.Directory.GetFiles(_directory);
				Array.Sort(files, StringComparer.OrdinalIgnoreCase);
				foreach (string file in files)
				{
					if (FileFormat.FromPath(file).Readable)
					{
						photos.Add(PhotoArchive.GetPhotoInfo(file));
					}
				}
			}
			PhotoArchive.BeginUpdate();
			try
			{
				if (readAttributes)
				{
					foreach (PhotoInfo photoInfo in photos)
					{
						if (!photoInfo.Cached)
						{
							photoInfo.ReadImageAttributes();
						}
					}
				}
			}
			finally
			{
				PhotoArchive.EndUpdate();
			}
			Clear();
			AddRange(photos);
			OnSortOrderChanged();
		}

		/// <summary>
		/// The folder now lies elsewhere; its photos are read from there.
		/// </summary>
		internal void Relocate(string directory)
		{
			string oldName = new DirectoryInfo(_directory.TrimEnd(Path.DirectorySeparatorChar)).Name;
			bool defaultName = Name == oldName;
			Sync(directory, false);
			if (defaultName)
			{
				Name = new DirectoryInfo(_directory.TrimEnd(Path.DirectorySeparatorChar)).Name;
			}
		}

		private void SetDirectory(string directory)
		{
			string fullPath = Path.GetFullPath(directory);
			if (!fullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				fullPath += Path.DirectorySeparatorChar;
			}
			if (_directory == null && (Name == null || Name == ""))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(fullPath.TrimEnd(Path.DirectorySeparatorChar));
				Name = directoryInfo.Name == "" ? fullPath : directoryInfo.Name;
			}
			_directory = fullPath;
		}
	}
}
