/*
 * Sets up the manual "Red Eye Brush" command, derived from GridCommand and needing StandardUpdate.
 * Its internal and display names match, and its factory returns a fresh instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for RedEyeCommand.
	/// </summary>
	public class RedEyeCommand : GridCommand
	{

		public RedEyeCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "Red Eye Brush";
			this.DisplayName = "Red Eye Brush";
			this.MenuName = "&Red Eye Brush...";
		}

		public override AppCommand CreateInstance()
		{
			return new RedEyeCommand();
		}

		public override void Action()
		{

		}
	}
}
