/*
 * Sets up the "Create DVD" command, whose menu text offers DVD or CD and which requires the
 * ProUpdate package. Its factory returns a new instance for each use.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	/// <summary>
	/// Summary description for CreateDVDCommand.
	/// </summary>
	public class CreateDVDCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new CreateDVDCommand();
		}

		public CreateDVDCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "Create DVD";
			this.DisplayName = "Create DVD";
			this.MenuName = "Create DVD or CD...";
		}

		public override void Action()
		{

		}
	}
}
