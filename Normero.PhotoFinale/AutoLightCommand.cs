/*
 * Applies automatic contrast to the command's in-memory Image and puts the result in OutputImage.
 * There is no file-only branch and Batchable is not set here, so Image must be present before
 * Action runs.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for AutoLightCommand.
	/// </summary>
	public class AutoLightCommand : FullImageCommand
	{

		public override AppCommand CreateInstance()
		{
			return new AutoLightCommand();
		}

		public AutoLightCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "AutoLight";
			this.DisplayName = "Auto Light";
			this.MenuName = "&Auto Light...";
		}

		public override void Action()
		{
			this.OutputImage = ImageOperations.AutoContrast(this.Image);
		}

	}
}
