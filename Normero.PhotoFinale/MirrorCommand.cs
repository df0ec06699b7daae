/*
 * Mirrors an image either in memory or, when only FileInfo is set, by loading the file, mirroring
 * it and saving over the same path. It is batchable and needs the StandardUpdate package.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for MirrorCommand.
	/// </summary>
	public class MirrorCommand : FullImageCommand
	{

		public override AppCommand CreateInstance()
		{
			return new MirrorCommand();
		}

		public MirrorCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.Name = "Mirror";
			this.DisplayName = "Mirror";
			this.MenuName = "Mi&rror";
		}

		public override void Action()
		{
			// Image wins when both are set. With neither set, Action does nothing and OutputImage
			// is left untouched.
			if (Image != null)
			{
				this.OutputImage = ImageOperations.Mirror(this.Image);
			}
			else if (FileInfo != null)
			{
				this.OutputFileInfo = FileInfo;
				PFImage sourceImage = new PFImage(FileInfo.FullName);
				this.OutputImage = ImageOperations.Mirror(sourceImage);
				this.OutputImage.Save(FileInfo.FullName);
				sourceImage.Dispose();
				this.OutputImage.Dispose();
			}
		}

	}
}
