/*
 * Writes a caption into a photo file's metadata. ShowUI passes this command to the SetCaption
 * form, and Action opens the file's PhotoInfo, sets Title to Caption and reports the same file as
 * output. Do runs Action directly without pushing onto CommandStack. The command is batchable and
 * requires user input.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for SetCaptionCommand.
	/// </summary>
	public class SetCaptionCommand : AppCommand
	{
		public string Caption;


		public override AppCommand CreateInstance()
		{
			return new SetCaptionCommand();
		}

		public SetCaptionCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.RequiresUserInput = true;
			this.Name = "SetCaptionCommand";
			this.DisplayName = "Set Caption";
			this.MenuName = "Set Caption...";
		}

		public override void Action()
		{
			PhotoInfo photoInfo = new PhotoInfo(FileInfo.FullName );
			photoInfo.Title = this.Caption;
			OutputFileInfo = FileInfo ;
		}

		public override void Do()
		{
			Action();
		}

		public override DialogResult ShowUI(Form parentForm)
		{
			SetCaption form = new SetCaption((AppData) AppDataBase, this);
			return form.ShowDialog(parentForm);
		}


	}
}
