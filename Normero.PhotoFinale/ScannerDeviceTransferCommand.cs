/*
 * Sets up the scanner import command, which requires ProUpdate and has a factory returning new
 * instances. Its Name "DeviceTransfer" is the same string StandardDeviceTransferCommand uses; only
 * the display text and package differ.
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
	/// Summary description for ScannerDeviceTransferCommand.
	/// </summary>
	public class ScannerDeviceTransferCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new ScannerDeviceTransferCommand();
		}

		public ScannerDeviceTransferCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "DeviceTransfer";
			this.DisplayName = "From Scanner...";
			this.MenuName = "From Sca&nner...";
		}

		public override void Action()
		{

		}
	}
}
