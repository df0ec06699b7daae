using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Names for new files and folders: defaults, and names made unique by a number in brackets
	/// ("Beach (2).jpg").
	/// </summary>
	public class DefaultFile
	{
		/// <summary>
		/// The path for a new, unsaved photo: "Photo yyyy-MM-dd.jpg" in My Pictures, made unique.
		/// </summary>
		public static string GetDefaultFileName()
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			if (folder == "")
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			return GetUnusedFileName(Path.Combine(folder, "Photo " + DateTime.Now.ToString("yyyy-MM-dd") + ".jpg"));
		}

		/// <summary>
		/// The path given when no file or folder has it, else the same path with the first free
		/// number in brackets before the extension.
		/// </summary>
		public static string GetUnusedFileName(string path)
		{
			while (File.Exists(path) || Directory.Exists(path))
			{
				path = GetIncrementedFileName(path);
			}
			return path;
		}

		/// <summary>
		/// The file name with its number in brackets raised by one, or " (2)" added before the
		/// extension when it has none: "Beach.jpg" gives "Beach (2).jpg", "Beach (2).jpg" gives
		/// "Beach (3).jpg".
		/// </summary>
		public static string GetIncrementedFileName(string fileName)
		{
			int separator = Math.Max(fileName.LastIndexOf('\\'), fileName.LastIndexOf('/'));
			int dot = fileName.LastIndexOf('.');
			if (dot <= separator + 1)
			{
				return Increment(fileName);
			}
			return Increment(fileName.Substring(0, dot)) + fileName.Substring(dot);
		}

		/// <summary>
		/// The name with its number raised by one; a name with the extension of a photo or movie
		/// file keeps it at the end, and a path is raised until no file has it.
		/// </summary>
		public static string GetIncrementedName(string name)
		{
			string next = FileFormat.FromPath(SafeExtension(name)).Readable ? GetIncrementedFileName(name) : Increment(name);
			while (File.Exists(next))
			{
				next = GetIncrementedFileName(next);
			}
			return next;
		}

		/// <summary>
		/// Where an edited photo is saved: beside the original with " changed" added to its name
		/// when addChangedSuffix is set (a name that already ends so keeps it), else over the
		/// original.
		/// </summary>
		public static string GetChangedFileName(string sourceFile, bool addChangedSuffix)
		{
			if (!addChangedSuffix)
			{
				return sourceFile;
			}
			string name = Path.GetFileNameWithoutExtension(sourceFile);
			if (name.EndsWith(" changed", StringComparison.OrdinalIgnoreCase))
			{
				return sourceFile;
			}
			return Path.Combine(Path.GetDirectoryName(sourceFile), name + " changed" + Path.GetExtension(sourceFile));
		}

		/// <summary>
		/// A folder for new pictures in baseDirectory, named by today's date, not yet taken. The
		/// folder is not created.
		/// </summary>
		public static string GetNewPicturesFolder(string baseDirectory)
		{
			return GetNewPicturesFolder(baseDirectory, "");
		}

		/// <summary>
		/// A folder in baseDirectory named folderName (today's date when empty), with a number in
		/// brackets when that is taken. The folder is not created.
		/// </summary>
		public static string GetNewPicturesFolder(string baseDirectory, string folderName)
		{
			if (folderName == null || folderName.Trim() == "")
			{
				folderName = DateTime.Now.ToString("yyyy-MM-dd");
			}
			string path = Path.Combine(baseDirectory, folderName);
			while (File.Exists(path) || Directory.Exists(path))
			{
				path = Increment(path);
			}
			return path;
		}

		private static string Increment(string name)
		{
			Match match = Regex.Match(name, @"^(.*) \((\d+)\)$");
			if (match.Success)
			{
				return match.Groups[1].Value + " (" + (long.Parse(match.Groups[2].Value) + 1) + ")";
			}
			return name + " (2)";
		}

		private static string SafeExtension(string name)
		{
			int dot = name.LastIndexOf('.');
			int separator = Math.Max(name.LastIndexOf('\\'), name.LastIndexOf('/'));
			return dot > separator ? name.Substring(dot) : "";
		}
	}
}
