/*
 * Sets up the "OpticalDiscTransfer" command, shown to the user as "Get Photos from CD". It
 * requires the StandardUpdate package and has a factory that gives each caller a new instance.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for OpticalDiscTransferCommand.
	/// </summary>
	public class OpticalDiscTransferCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new OpticalDiscTransferCommand();
		}

		public OpticalDiscTransferCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "OpticalDiscTransfer";
			this.DisplayName = "Get Photos from CD";
			this.MenuName = "Get Photos from CD...";
		}

		public override void Action()
		{

		}
	}
}
