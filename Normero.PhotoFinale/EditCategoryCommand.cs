/*
 * Sets up the "EditCategory" command with its display and menu text, marks it as needing the
 * ProUpdate package, and supplies a factory that returns a fresh instance.
 */
using System;
using System.Drawing.Imaging;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{
	public class EditCategoryCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new EditCategoryCommand();
		}

		public EditCategoryCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "EditCategory";
			this.DisplayName = "Edit Category";
			this.MenuName = "&Edit Category...";
		}

		public override void Action()
		{

		}
	}
}
