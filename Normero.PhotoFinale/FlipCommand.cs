/*
 * Flips the command's in-memory Image through ImageOperations.Flip and stores the result in
 * OutputImage. It needs StandardUpdate. Unlike Mirror or the rotations, it has no file-only
 * branch, so Image must be set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for FlipCommand.
	/// </summary>
	public class FlipCommand : FullImageCommand
	{

		public override AppCommand CreateInstance()
		{
			return new FlipCommand();
		}

		public FlipCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "Flip";
			this.DisplayName = "Flip";
			this.MenuName = "&Flip";
		}

		public override void Action()
		{
			this.OutputImage = ImageOperations.Flip(this.Image);
		}

	}
}
