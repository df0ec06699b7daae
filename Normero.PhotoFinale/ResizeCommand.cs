/*
 * Resizes an image by a percentage or to a pixel size, optionally keeping the aspect ratio. ShowUI
 * passes this command to ResizeForm before Action runs. Action computes the target through
 * GetTargetSize and resizes the in-memory Image. When only FileInfo is set, it resizes the file on
 * disk instead, reading the current size through PhotoInfo.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for ResizeCommand.
	/// </summary>
	public class ResizeCommand : FullImageCommand
	{
		public Size SizePixels;
		public float SizePercentage;
		public ResizeMode ResizeMode;
		/// <summary>
		/// These bounds apply only to percentage results; a PixelSize request is passed on
		/// unclamped.
		/// </summary>
		private const int MaximumWidth = 10000;
		private const int MaximumHeight = 10000;
		public bool MaintainAspectRatio;

		public override AppCommand CreateInstance()
		{
			return new ResizeCommand();
		}

		public ResizeCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.RequiresUserInput = true;
			this.Name = "Resize";
			this.DisplayName = "Resize";
			this.MenuName = "Re&size...";
		}

		public override void Action()
		{
			if (Image != null) 
			{
				Size targetSize = GetTargetSize(Image.Size);
				OutputImage = ImageOperations.Resize(Image, targetSize);
			}
			else if (FileInfo != null)
			{
				this.OutputFileInfo = FileInfo;
				PhotoInfo pnx = new PhotoInfo(FileInfo.FullName);
				Size targetSize = GetTargetSize(pnx.Size);
				ImageOperations.ResizeFile(FileInfo.FullName, targetSize, false);
			}
		}

		private Size GetTargetSize(Size imageSize)
		{
			Size targetSize = new Size();
			if (this.ResizeMode == ResizeMode.Percentage)
			{
				targetSize = GetSizeBasedOnPercentage(imageSize, this.SizePercentage);
			}
			else if (this.ResizeMode == ResizeMode.PixelSize)
			{
				if (!this.MaintainAspectRatio)
				{
					targetSize = this.SizePixels;
				}
				else
				{
					targetSize = ImageUtil.FitRectangleWithAspectRatio(this.SizePixels, imageSize);
				}
			}
			else
			{
				// Any mode other than Percentage or PixelSize is rejected instead of yielding an
				// empty size.
				throw (new ApplicationException("An incorrect size argument was used."));
			}
			return targetSize;
		}

		/// <summary>
		/// percent is a factor, not a number out of 100: 1024x768 at 0.5 gives 512x384. Each side
		/// is clamped to 1..10000, so 0.0001 gives 1x1 and 20 gives 10000x10000, which loses the
		/// aspect ratio. Math.Round rounds halves to even, so a side of 5 at 0.5 becomes 2.
		/// </summary>
		public static Size GetSizeBasedOnPercentage(Size imageSize, float percent)
		{
			Size targetSize = new Size();
			targetSize.Width = (int) Math.Round(imageSize.Width * percent);
			targetSize.Height = (int) Math.Round(imageSize.Height * percent);
			targetSize.Width = Math.Max(1, Math.Min(MaximumWidth, targetSize.Width));
			targetSize.Height = Math.Max(1, Math.Min(MaximumHeight, targetSize.Height));
			return targetSize;
		}
		public override DialogResult ShowUI(Form parentForm)
		{
			ResizeForm form = new ResizeForm((AppData) AppDataBase, this);
			return form.ShowDialog(parentForm);
		}


	}
}
