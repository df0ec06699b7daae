/*
 * Applies automatic correction either to an in-memory image or, when only FileInfo is set, to the
 * file itself. In the file case the file is loaded, corrected and written back over the same path.
 * Batchable is set, so the command can run over many files.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for AutoFixCommand.
	/// </summary>
	public class AutoFixCommand : FullImageCommand
	{

		public override AppCommand CreateInstance()
		{
			return new AutoFixCommand();
		}

		public AutoFixCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Batchable = true;
			this.Name = "AutoFix";
			this.DisplayName = "Auto Fix";
			this.MenuName = "&Auto Fix";
		}

		public override void Action()
		{
			// The in-memory Image takes priority and FileInfo is used only when Image is null. If
			// both are null, nothing happens.
			if (Image != null)
			{
				this.OutputImage = ImageOperations.AutoFix(this.Image);
			}
			else if (FileInfo != null)
			{
				// The file branch reports the same file as its output and disposes both images
				// once the result is saved, so the result lives on disk.
				this.OutputFileInfo = FileInfo;
				PFImage sourceImage = new PFImage(FileInfo.FullName);
				this.OutputImage = ImageOperations.AutoFix(sourceImage);
				this.OutputImage.Save(FileInfo.FullName);
				sourceImage.Dispose();
				this.OutputImage.Dispose();
			}

		}

	}
}
