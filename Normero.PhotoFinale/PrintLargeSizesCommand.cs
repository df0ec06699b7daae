/*
 * Sets up the "PrintLargeSizes" command for large paper sizes, which requires ProUpdate and
 * returns new instances from its factory. Unlike most commands here, it sets no MenuName.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for PrintLargeSizesCommand.
	/// </summary>
	public class PrintLargeSizesCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new PrintLargeSizesCommand();
		}

		public PrintLargeSizesCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "PrintLargeSizes";
			this.DisplayName = "Print Large Paper Sizes";
		}

		public override void Action()
		{

		}
	}
}
