/*
 * Rotates the in-memory Image by Angle through ImageOperations.RotateImage3 and puts the result in
 * OutputImage. It needs ProUpdate and has no file-only branch, so Image must be set before Action
 * runs.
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
	/// Summary description for StraightenCommand.
	/// </summary>
	public class StraightenCommand : FullImageCommand
	{
		public float Angle;

		public override AppCommand CreateInstance()
		{
			return new StraightenCommand();
		}

		public StraightenCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "Straighten";
			this.DisplayName = "Straighten";
			this.MenuName = "Straighten...";
		}

		public override void Action()
		{
			this.OutputImage = ImageOperations.RotateImage3(this.Image, this.Angle);
		}
	}
}
