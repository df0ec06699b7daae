/*
 * Sets up the "AddCategory" command: its internal name, display and menu text, and the ProUpdate
 * package it needs. CreateInstance returns a fresh object, so each use works on its own instance.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for AddCategoryCommand.
	/// </summary>
	public class AddCategoryCommand : AppCommand
	{

		public override AppCommand CreateInstance()
		{
			return new AddCategoryCommand();
		}

		public AddCategoryCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "AddCategory";
			this.DisplayName = "Add Category";
			this.MenuName = "Add &Category...";
		}

		public override void Action()
		{

		}
	}
}
