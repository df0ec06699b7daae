/*
 * Sets up the "Rename" command with its display text and menu label. It requires the
 * StandardUpdate package and supplies a factory that hands each caller a new instance.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for RenameCommand.
	/// </summary>
	public class RenameCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new RenameCommand();
		}

		public RenameCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "Rename";
			this.DisplayName = "Rename";
			this.MenuName = "&Rename...";
		}

		public override void Action()
		{

		}


	}
}
