using System;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// What IOUtil.DeleteDirectoryContentsOnly removes, and whether it stops at an error.
	/// </summary>
	[Flags]
	public enum DeleteDirectoryOptions
	{
		None = 0,

		/// <summary>
		/// The files directly in the folder.
		/// </summary>
		DeleteAllFiles = 1,

		/// <summary>
		/// The folders in the folder, with everything in them.
		/// </summary>
		DeleteSubdirectories = 2,

		/// <summary>
		/// A file or folder that cannot be deleted is skipped.
		/// </summary>
		IgnoreErrors = 4,

		DeleteAllIgnoreErrors = DeleteAllFiles | DeleteSubdirectories | IgnoreErrors,

		IncludeFiles = DeleteAllFiles,
		IncludeSubDirectories = DeleteSubdirectories
	}
}
