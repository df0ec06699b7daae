using System;
using System.IO;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// File system helpers: the program's folder, temporary folders and deleting folders.
	/// </summary>
	public class IOUtil
	{
		/// <summary>
		/// The folder the program runs from.
		/// </summary>
		public static string ProgramDirectory
		{
			get { return AppLocation.Directory; }
		}

		/// <summary>
		/// A new, empty folder under the system's temporary folder, with a trailing separator.
		/// </summary>
		public static string GetTempFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), "PhotoFinale", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(path);
			return path;
		}

		public static void DeleteDirectoryAndContents(string path)
		{
			if (Directory.Exists(path))
			{
				ClearReadOnly(new DirectoryInfo(path));
				Directory.Delete(path, true);
			}
		}

		/// <summary>
		/// Deletes what the options name inside the folder, leaving the folder itself.
		/// </summary>
		public static void DeleteDirectoryContentsOnly(string path, DeleteDirectoryOptions options)
		{
			bool ignoreErrors = (options & DeleteDirectoryOptions.IgnoreErrors) != 0;
			DirectoryInfo directory = new DirectoryInfo(path);
			if (!directory.Exists)
			{
				return;
			}
			if ((options & DeleteDirectoryOptions.DeleteAllFiles) != 0)
			{
				foreach (FileInfo file in directory.GetFiles())
				{
					try
					{
						file.Attributes = FileAttributes.Normal;
						file.Delete();
					}
					catch (Exception)
					{
						if (!ignoreErrors)
						{
							throw;
						}
					}
				}
			}
			if ((options & DeleteDirectoryOptions.DeleteSubdirectories) != 0)
			{
				foreach (DirectoryInfo subDirectory in directory.GetDirectories())
				{
					try
					{
						DeleteDirectoryAndContents(subDirectory.FullName);
					}
					catch (Exception)
					{
						if (!ignoreErrors)
						{
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Deletes the files the path names; its last part may hold wildcards ("C:\Photos\*.*").
		/// There is no recycle bin here, so they are deleted for good.
		/// </summary>
		public static void ShellFileDelete(string path)
		{
			string directory = Path.GetDirectoryName(path);
			string pattern = Path.GetFileName(path);
			if (pattern.IndexOfAny(new char[] { '*', '?' }) < 0)
			{
				if (Directory.Exists(path))
				{
					DeleteDirectoryAndContents(path);
				}
				else if (File.Exists(path))
				{
					File.SetAttributes(path, FileAttributes.Normal);
					File.Delete(path);
				}
				return;
			}
			foreach (string file in Directory.GetFiles(directory, pattern))
			{
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}
		}

		private static void ClearReadOnly(DirectoryInfo directory)
		{
			foreach (FileInfo file in directory.GetFiles("*", SearchOption.AllDirectories))
			{
				if ((file.Attributes & FileAttributes.ReadOnly) != 0)
				{
					file.Attributes = FileAttributes.Normal;
				}
			}
		}
	}
}
