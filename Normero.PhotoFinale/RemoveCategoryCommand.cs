/*
 * Sets up the "RemoveCategory" command's display text and a menu label with the v accelerator. It
 * requires the ProUpdate package and supplies a factory returning a new instance per use.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for RemoveCategoryCommand.
	/// </summary>
	public class RemoveCategoryCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new RemoveCategoryCommand();
		}

		public RemoveCategoryCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "RemoveCategory";
			this.DisplayName = "Remove Category";
			this.MenuName = "Remo&ve Category";
		}

		public override void Action()
		{

		}
	}
}
