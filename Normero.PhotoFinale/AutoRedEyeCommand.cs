/*
 * Finds and removes red eye automatically. One PFRedEye object sits in a static field shared by
 * every instance; it is created lazily from the first image's bytes per pixel. ResetStatistics
 * drops it, so the next run builds a new one. Do detects first and records undo data only when a
 * region was found, while Action is the batch path that can also work straight on a file.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;
using QuareTor;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for AutoRedEyeCommand.
	/// </summary>
	public class AutoRedEyeCommand : GridCommand
	{
		/// <summary>
		/// Shared by all instances and runs; null means the next Do or file-based Action creates
		/// it.
		/// </summary>
		protected static PFRedEye pfRedEye = null;

		public AutoRedEyeCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Batchable = true;
			this.Name = "Auto Red Eye";
			this.DisplayName = "Automatic Red Eye Removal";
			this.MenuName = "&Auto Red Eye...";
		}

		public static void ResetStatistics()
		{
			pfRedEye = null;
		}

		public override void Do()
		{
			if (pfRedEye == null)
			{
				pfRedEye = new PFRedEye(this.Image.BytesPerPixel);
			}
			ShowBusy(this.DisplayName );
			try 
			{
				System.Drawing.Rectangle r = ImageOperations.AutoRedEyeDetect(this.Image, pfRedEye);
				// An empty rectangle means nothing was detected. The output is then the input
				// unchanged, and nothing goes onto CommandStack.
				if (r.Width > 0 && r.Height > 0)
				{
					CommandStack.Add(this);
					AddUndoRegion(r.Location, new System.Drawing.Point(r.Right, r.Bottom), this.Image);
					this.OutputImage = ImageOperations.AutoRedEye(this.Image, pfRedEye) ;
				}
				else
				{
					this.OutputImage = this.Image;
				}
			} 
			catch (Exception ex) 
			{
				// Errors are logged and shown instead of rethrown, so ClearBusy below is still
				// reached.
				Log.Exception(ex);
				System.Windows.Forms.MessageBox.Show("An error occurred during " + this.Name + ".", System.Windows.Forms.Application.ProductName);	
			}
			ClearBusy();
		}

		public override AppCommand CreateInstance()
		{
			return new AutoRedEyeCommand();
		}

		public override void Action()
		{
			if (Image != null)
			{
				this.OutputImage = ImageOperations.AutoRedEye(this.Image, pfRedEye);
			}
			else if (FileInfo != null)
			{
				this.OutputFileInfo = FileInfo;
				PFImage sourceImage = new PFImage(FileInfo.FullName);
				if (pfRedEye == null)
				{
					pfRedEye = new PFRedEye(sourceImage.BytesPerPixel);
				}
				this.OutputImage = ImageOperations.AutoRedEye(sourceImage, pfRedEye);
				this.OutputImage.Save(FileInfo.FullName);
				sourceImage.Dispose();
				this.OutputImage.Dispose();
			}
		}
	}
}
