using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using PolyImageProLib;
using Normero.Platform.Diagnostics;

namespace Normero.Platform.IO {
	/// <summary>
	/// Provides access to the file system for reading and writing folders and files.
	/// </summary>
	public class FileSystem {
		private const string CONFIG_DIR = "Config";
		private const string RESOURCE_DIR = "Resources";
		private const string TEMP_DIR = "Temp";
		private const string LOG_DIR = "Log";
		private const string MEDIA_DIR = "Media";

		/// <summary>
		/// Binary units: each step is 1024 times the one before.
		/// </summary>
		public const long Kilobyte = 1024;
		public const long Megabyte = 1048576;
		public const long Gigabyte = 1073741824;

		private string _applicationPath;
		private StorageTargetType _storageTarget;
		private string _storagePath;

		/// <summary>
		/// Includes both separators and the drive colon, so a cleaned name can never add a folder
		/// level.
		/// </summary>
		public readonly char[] InvalidCharacters = new char[] { '\\', '/', ':', '*',
																'?', '"', '<', '>', '|' };

		public FileSystem() {
			// ApplicationData falls to the setter's default branch, so StoragePath starts as
			// ApplicationPath.
			StorageTarget = StorageTargetType.ApplicationData;
		}

		/// <summary>
		/// Returns the appropriate file extension based on the image format.
		/// </summary>
		/// <param name="format">The image format.</param>
		/// <returns>The file extension.</returns>
		public string GetFileExtension(int format) {
			// The int is cast unchecked; a value that is not a known format takes the default
			// branch and yields .jpg.
			return GetFileExtension((FormatType)format);
		}

		/// <summary>
		/// Returns the appropriate file extension based on the image format.
		/// </summary>
		/// <param name="format">The image format.</param>
		/// <returns>The file extension.</returns>
		public string GetFileExtension(FormatType format) {
			string ext = null;

			switch(format) {
				case FormatType.Jpg:
					ext = ".jpg";
					break;
				case FormatType.LZW:
				case FormatType.TIF2:
				case FormatType.TIF2_ZLIB:
				case FormatType.TIF3:
				case FormatType.TIF3_ZLIB:
				case FormatType.TIF4:
				case FormatType.TIF4_ZLIB:
				case FormatType.TIF5:
				case FormatType.TIF5_ZLIB:
				case FormatType.TIF6:
				case FormatType.TIF6_ZLIB:
				case FormatType.AdobeTiff:
					ext = ".tif";
					break;
				case FormatType.Png:
					ext = ".png";
					break;
				case FormatType.Bmp:
				case FormatType.BmpOs2:
				case FormatType.BmpNt:
					ext = ".bmp";
					break;
				case FormatType.Psd:
					ext = ".psd";
					break;
				case FormatType.CRW:
					ext = ".crw";
					break;
				case FormatType.NEF:
					ext = ".nef";
					break;
				case FormatType.RAF:
					ext = ".raf";
					break;
				case FormatType.MRW:
					ext = ".mrw";
					break;
				case FormatType.JP2:
					ext = ".jp2";
					break;
				case FormatType.ORF:
					ext = ".orf";
					break;
				case FormatType.PSP:
					ext = ".psp";
					break;
				case FormatType.DCS:
					ext = ".dcs";
					break;
				// Unknown formats are logged as failures but still return .jpg, so callers always
				// get an extension.
				default:
					Log.Fail("Could not determine file extension for format '{0}'. Defaulting to .jpg.", format);
					ext = ".jpg";
					break;
			}

			return ext;
		}

		/// <summary>
		/// Copies the contents of the source directory to the destination directory recursively and then 
		/// deletes the source directory.
		/// </summary>
		/// <param name="source">The source directory name.</param>
		/// <param name="destination">The destination directory name.</param>
		public void MoveDirectory(string source, string destination) {
			try {
				// Created first so an empty source folder still produces an empty target folder.
				EnsurePathExists(destination);

				DirectoryInfo dir = new DirectoryInfo(source);
				foreach(FileSystemInfo fsInfo in dir.GetFileSystemInfos()) {
					if(fsInfo is FileInfo) {
						//move the file
						string destFile = Path.Combine(destination, fsInfo.Name);
						// Overwrites any file of the same name already in the destination.
						File.Copy(fsInfo.FullName, destFile, true);
					} else if(fsInfo is DirectoryInfo) {
						//move the directory
						string destDir = Path.Combine(destination, fsInfo.Name);
						// The recursive call deletes each subfolder once it is copied.
						MoveDirectory(fsInfo.FullName, destDir);
					}
				}

				// The source is removed only after every file and subfolder has been copied.
				Directory.Delete(source, true);
			} catch(Exception ex) {
				// This non-recursive delete succeeds only if the destination is empty; its own
				// failure is traced, not thrown.
				try {
					//try to cleanup the destination in the cause of error
					Directory.Delete(destination);
				} catch(Exception e1) {
					Log.Trace(e1);
				}

				string msg = string.Format("Failed to move directory from '{0}' to '{1}'. {2}",
					source, destination, ex.Message);

				throw new IOException(msg, ex);
			}
		}

		/// <summary>
		/// Formats the byte count to a short hand notation.
		/// </summary>
		/// <param name="byteCount">The number of bytes.</param>
		/// <returns>The converted byte count (ex. 122 KB or 11 MB™).</returns>
		public string FormatFileSize(long byteCount) {
			return FormatFileSize(byteCount, true);
		}

		/// <summary>
		/// Formats the byte count to a short hand notation.
		/// </summary>
		/// <param name="byteCount">The number of bytes.</param>
		/// <param name="shortForm">If true, file size with short char count is
		/// returned otherwise granular short hand notation is returned.</param>
		/// <returns>The converted byte count (ex. 122 KB or 11 MB™).</returns>
		public string FormatFileSize(long byteCount, bool shortForm) {
			string byteWord = "bytes";
			string kiloWord = shortForm == true ? "KB" : "Kilobyte";
			string megWord = shortForm == true ? "MB" : "Megabyte";
			string gigWord = shortForm == true ? "GB" : "Gigabyte";

			int fileSize = 0;
			string fileWord = null;

			// Example: 125000 bytes gives 122 KB; below 1024 the raw count is shown.
			if(byteCount < Kilobyte) {
				fileSize = (int)byteCount;
				fileWord = byteWord;
			} else if(byteCount < Megabyte) {
				fileSize = (int)decimal.Round((decimal)byteCount / Kilobyte, 0);
				fileWord = kiloWord;
			} else if(byteCount < Gigabyte) {
				// Example: 5242880 bytes divides by 10485 to about 500, then by 100 and rounds to 5 MB.
				fileSize = (int)decimal.Round(((decimal)byteCount / (Megabyte / 100) / 100), 0);
				fileWord = megWord;
			} else {
				fileSize = (int)decimal.Round(((decimal)byteCount / (Gigabyte / 100) / 100), 0);
				fileWord = gigWord;
			}

			if(shortForm == false && fileSize > 0)
				fileWord += "s";

			return string.Format("{0} {1}", fileSize, fileWord);
		}

		/// <summary>
		/// Searches the specified string and replaces invalid file name
		/// characters with an underscore.
		/// </summary>
		/// <param name="fileName">The file name to scan.</param>
		/// <returns>The file name with invalid characters replaced.</returns>
		public string EnsureValidFileName(string fileName) {
			// A null name throws; each listed character becomes an underscore, e.g. a:b?.jpg
			// becomes a_b_.jpg.
			foreach(char chr in InvalidCharacters) {
				fileName = fileName.Replace(chr, '_');
			}

			return fileName;
		}

		/// <summary>
		/// Determines if the path contains valid chars.
		/// </summary>
		public bool IsValidPath(string path) {
			int idx = path.IndexOfAny(InvalidCharacters);

			return idx == -1;
		}

		/// <summary>
		/// Gets or sets the storage target.
		/// </summary>
		public StorageTargetType StorageTarget {
			get { return _storageTarget; }
			set {
				// Values outside the enum are rejected before StoragePath changes.
				if(!Enum.IsDefined(typeof(StorageTargetType), value))
					throw new InvalidEnumArgumentException("StorageTarget", (int)value, typeof(StorageTargetType));

				switch(value) {
					case StorageTargetType.UserData:
						StoragePath = UserDataPath;
						break;
					case StorageTargetType.MachineData:
						StoragePath = MachineDataPath;
						break;
					default:
						StoragePath = ApplicationPath;
						break;
				}					

				// Stored after the path resolves, so a failed lookup leaves the previous target in
				// place.
				_storageTarget = value;
			}
		}

		/// <summary>
		/// Gets or sets the storage path.
		/// </summary>
		public string StoragePath {
			get { return _storagePath; }
			set { _storagePath = value; }
		}

		public void SetAttributes(string path, FileAttributes fileAttributes) {
			if(File.Exists(path))
				File.SetAttributes(path, fileAttributes);
		}

		/// <summary>
		/// Combines the disparate path components into a single path.
		/// </summary>
		/// <param name="paths">The path components to combine.</param>
		/// <returns>The combined path.</returns>
		public string Combine(params string[] paths) {
			return Combine(false, paths);
		}

		/// <summary>
		/// Combines the disparate paths into a single path.
		/// </summary>
		/// <param name="create">If true, and the specified path does not exist the path and all components will be created.</param>
		/// <param name="paths">The path components to combine.</param>
		/// <returns>The combined path.</returns>
		public string Combine(bool create, params string[] paths) {
			// Path.Combine drops earlier parts when a later part is rooted, and throws on a null
			// part.
			string combined = string.Empty;

			foreach(string p in paths) {
				combined = Path.Combine(combined, p);
			}

			// Only the full combined path is checked; any missing parents are created with it.
			if(create)
				EnsurePathExists(combined);

			return combined;
		}

		/// <summary>
		/// Deletes the specified file.
		/// </summary>
		/// <param name="path">The path of the file to delete.</param>
		public void Delete(string path) {
			if(File.Exists(path)) {
				// Cleared first because a read-only file cannot be deleted.
				File.SetAttributes(path, FileAttributes.Normal);
				File.Delete(path);
			}
		}


		/// <summary>
		/// Enumerates a directory returning an array of the files it contains.
		/// </summary>
		/// <param name="path">The path to enumerate.</param>
		/// <param name="filter">The filters to apply to the search.</param>
		/// <returns>An array of file names.</returns>
		public string[] GetFiles(string path, FileFilter filter) {
			if(Directory.Exists(path)) {
				string[] filters = new string[filter.Count];

				for(int i = 0; i < filter.Count; i++) {
					filters[i] = filter[i].Value;
				}

				// Joining and re-splitting lets a single filter value hold several patterns
				// separated by semicolons.
				string strFilters = string.Join(";", filters);
				ArrayList list = new ArrayList();

				foreach(string pattern in strFilters.Split(';')) {
					// A file matching more than one pattern is listed once per match.
					foreach(string file in Directory.GetFiles(path, pattern)) {
						list.Add(file);
					}
				}

				return (string[])list.ToArray(typeof(string));
			}

			// A missing directory yields an empty array, not an exception.
			return new string[] { };
		}

		/// <summary>
		/// Ensures a given path exists.
		/// </summary>
		/// <param name="path">the path to verify exists.</param>
		public void EnsurePathExists(string path) {
			if(!Directory.Exists(path))
				Directory.CreateDirectory(path);
		}

		/// <summary>
		/// Determines if a file exists at a given path on the file system.
		/// </summary>
		/// <param name="path">The path of the file to verify.</param>
		/// <returns>True if the specified file exists, otherwise false.</returns>
		public bool FileExists(string path) {
			return File.Exists(path);
		}

		/// <summary>
		/// Gets the complete path and file name of the current executable.
		/// </summary>
		public string ExecutablePath {
			get { return Application.ExecutablePath; }
		}

		/// <summary>
		/// Gets the path to the base of the migration director under which
		/// all migration files are stored.  Migration files includes config,
		/// resource and log.
		/// </summary>
		public string ApplicationPath {
			get {
				// Resolved once and cached; under ASP.NET it is the site root, otherwise the entry
				// assembly's folder with a trailing separator.
				if(_applicationPath == null) {
					if(HttpContext.Current != null) {
						_applicationPath = HttpContext.Current.Request.PhysicalApplicationPath;
					} else {
						//get the path to the entry assembly (the root executing application)
						string docPath = Assembly.GetEntryAssembly().Location;
						_applicationPath = Path.GetDirectoryName(docPath) + Path.DirectorySeparatorChar;
					}
				}

				return _applicationPath;
			}
		}

		/// <summary>
		/// Gets the path to the log files directory.
		/// </summary>
		public string LogPath {
			get {
				// The directory is created on each access; the trailing separator lets callers
				// append a file name.
				string path = Combine(true, StoragePath, LOG_DIR);
				return path + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Gets the path to the user data directory.
		/// </summary>
		public string UserDataPath {
			get {
				// Created if missing under the user's roaming data folder, keyed by company and
				// product name.
				string dir = Combine(true, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
											Application.CompanyName, Application.ProductName);
				return dir;
			}
		}

		/// <summary>
		/// Gets the path to the machine data directory.
		/// </summary>
		public string MachineDataPath {
			get {
				// Same layout as UserDataPath but in the all-users data folder.
				string dir = Combine(true, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
											Application.CompanyName, Application.ProductName);
				return dir;
			}
		}

		/// <summary>
		/// Gets the path to the file storage location.
		/// </summary>
		public string MediaPath {
			get {
				string path = Combine(true, StoragePath, MEDIA_DIR);

				EnsurePathExists(path);

				return path + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Gets the path to the config files directory.
		/// </summary>
		public string ConfigPath {
			get {
				string path = Combine(true, StoragePath, CONFIG_DIR);

				return path + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Gets the path to the resource files including the .res file.
		/// </summary>
		public string ResourcePath {
			get {
				string path = Combine(true, StoragePath, RESOURCE_DIR);

				return path + Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// Gets the full path and file name of the config file.
		/// </summary>
		public string ConfigFile {
			// Follows the application configuration file naming, next to the executable rather
			// than under StoragePath.
			get { return this.ExecutablePath + ".config"; }
		}

		/// <summary>
		/// Gets the path to the temp files directory.
		/// </summary>
		public string TempPath {
			get {
				string path = Combine(true, StoragePath, TEMP_DIR);

				return path + Path.DirectorySeparatorChar;
			}
		}
	}
}
