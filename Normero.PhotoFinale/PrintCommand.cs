/*
 * Sets up the "Print" command's names and a menu label with the P accelerator. It requires the
 * StandardUpdate package and supplies a factory returning a new instance.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for PrintCommand.
	/// </summary>
	public class PrintCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new PrintCommand();
		}

		public PrintCommand()  : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Name = "Print";
			this.DisplayName = "Print";
			this.MenuName = "&Print...";
		}

		public override void Action()
		{
		}
	}
}
