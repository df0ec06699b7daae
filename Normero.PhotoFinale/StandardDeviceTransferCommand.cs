/*
 * Sets up the command for importing from a camera, card reader or CD, which requires
 * StandardUpdate and has a factory returning new instances. It uses the Name "DeviceTransfer", the
 * same as ScannerDeviceTransferCommand, and differs only in display text and package.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for StandardDeviceTransferCommand.
	/// </summary>
	public class StandardDeviceTransferCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new StandardDeviceTransferCommand();
		}

		public StandardDeviceTransferCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "DeviceTransfer";
			this.DisplayName = "From Camera, Card Reader or CD...";
			this.MenuName = "From &Camera, Card Reader, or CD...";
		}

		public override void Action()
		{

		}
	}
}
