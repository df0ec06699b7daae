/*
 * Rotates an image 90 degrees left, either in memory or, when only FileInfo is set, by loading the
 * file, rotating it and saving over the same path. It is batchable and needs StandardUpdate.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for RotateLeftCommand.
	/// </summary>
	public class RotateLeftCommand : FullImageCommand
	{

		public override AppCommand CreateInstance()
		{
			return new RotateLeftCommand();
		}

		public RotateLeftCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.Name = "RotateLeft";
			this.DisplayName = "Rotate Left";
			this.MenuName = "Rotate Left";
		}

		public override void Action()
		{
			// Image takes priority over FileInfo, and with neither set nothing happens.
			if (Image != null)
			{
				this.OutputImage = ImageOperations.RotateLeft90(this.Image);
			}
			else if (FileInfo != null)
			{
				// In the file branch the output file is the input file itself, and both images are
				// disposed once the rotated copy is saved.
				this.OutputFileInfo = FileInfo;
				PFImage sourceImage = new PFImage(FileInfo.FullName);
				this.OutputImage = ImageOperations.RotateLeft90(sourceImage);
				this.OutputImage.Save(FileInfo.FullName);
				sourceImage.Dispose();
				this.OutputImage.Dispose();
			}
		}

	}
}
