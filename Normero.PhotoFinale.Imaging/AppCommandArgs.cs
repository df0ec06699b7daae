/*
 * Carry an image or a file into and out of undo and redo. CommandStack copies an args object's two
 * fields onto the command before Undo or Redo, then wraps the command's output image and file in a
 * result. Either field may be null.
 */
#region

using System.IO;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for AppCommandArgs.
	/// </summary>
	public class AppCommandArgs
	{
		public PFImage PFImage;
		public FileInfo FileInfo;

		public AppCommandArgs()
		{
		}

		public AppCommandArgs(PFImage pfImage)
		{
			this.PFImage = pfImage;
		}

		public AppCommandArgs(FileInfo fileInfo)
		{
			this.FileInfo = fileInfo;
		}
	}

	public class AppCommandResult
	{
		public PFImage PFImage;
		public FileInfo FileInfo;

		public AppCommandResult()
		{
		}

		public AppCommandResult(PFImage pfImage)
		{
			this.PFImage = pfImage;
		}

		public AppCommandResult(FileInfo fileInfo)
		{
			this.FileInfo = fileInfo;
		}

		public AppCommandResult(PFImage pfImage, FileInfo fileInfo)
		{
			this.PFImage = pfImage;
			this.FileInfo = fileInfo;
		}
	}
}
