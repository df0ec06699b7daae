/*
 * Stores a description in a photo file's metadata through PhotoInfo. ShowUI hands this command to
 * the SetDescription form, and Action writes the Description field and reports the same file as
 * output. Do just calls Action, with nothing pushed onto CommandStack. Unlike the caption and date
 * commands, it does not set Batchable.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for SetDescriptionCommand.
	/// </summary>
	public class SetDescriptionCommand : AppCommand
	{
		public string Description;


		public override AppCommand CreateInstance()
		{
			return new SetDescriptionCommand();
		}

		public SetDescriptionCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.RequiresUserInput = true;
			this.Name = "SetDescriptionCommand";
			this.DisplayName = "Set Description";
			this.MenuName = "Set Description...";
		}

		public override void Action()
		{
			PhotoInfo photoInfo = new PhotoInfo(FileInfo.FullName );
			photoInfo.Description = this.Description;
			OutputFileInfo = FileInfo ;
		}

		public override void Do()
		{
			Action();
		}

		public override DialogResult ShowUI(Form parentForm)
		{
			SetDescription form = new SetDescription((AppData) AppDataBase, this);
			return form.ShowDialog(parentForm);
		}
	}
}
