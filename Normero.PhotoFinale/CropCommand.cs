/*
 * Crops Image to Area and can rebuild the full picture on undo. Do shows a busy indicator, saves
 * Area as undo data and pushes itself onto CommandStack. It then runs Action inside try/finally,
 * so the indicator is cleared even if cropping throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for CropCommand.
	/// </summary>
	public class CropCommand : RegionCommand
	{
		public Rectangle Area;

		public override AppCommand CreateInstance()
		{
			return new CropCommand();
		}

		public CropCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "Crop";
			this.DisplayName = "Crop";
			this.MenuName = "&Crop...";
		}

		/// <summary>
		/// Rebuilds the uncropped picture on a blank canvas of the original size. The cropped image
		/// goes back at the saved offset, and each stored region is pasted at its own position,
		/// later regions drawing over earlier ones.
		/// </summary>
		public override void Undo()
		{
			// We have? to create a new image to draw the region data into
			PFImage outputImage = new PFImage(_originalImageSize.Width, _originalImageSize.Height);
			outputImage.DrawImage(this.Image, _modifiedImageRect.X, _modifiedImageRect.Y);
			for (int i = 0; i < _undoImageRegionList.Count; i++)
			{
				ImageRegion ir = _undoImageRegionList[i];
				outputImage.DrawImage(ir.Image, ir.Rect.X, ir.Rect.Y);
			}
			this.OutputImage = outputImage;
		}

		public override void Redo()
		{
			Action();
		}

		public override void Do()
		{
			ShowBusy(this.DisplayName);	
			AddUndoRegion(Area, false, this.Image);
			CommandStack.Add(this);
			try
			{
				Action();
			}
			finally
			{
				ClearBusy();
			}
		}

		public override void Action()
		{
			this.OutputImage = ImageOperations.Crop(this.Image, this.Area);
		}


	}
}
