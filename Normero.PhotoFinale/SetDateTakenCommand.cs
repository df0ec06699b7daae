/*
 * Sets the date-taken value in a photo file's metadata. ShowUI opens the SetDateTaken form with
 * this command, and Action assigns the DateTime field through PhotoInfo and reports the same file
 * as output. Do calls Action alone, with no CommandStack push and no busy indicator. The command
 * is batchable and needs user input.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale 
{

	/// <summary>
	/// Summary description for SetDateTakenCommand.
	/// </summary>
	public class SetDateTakenCommand : AppCommand
	{
		public DateTime DateTime;


		public override AppCommand CreateInstance()
		{
			return new SetDateTakenCommand();
		}

		public SetDateTakenCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.RequiresUserInput = true;
			this.Name = "SetDateTakenCommand";
			this.DisplayName = "Set Date Taken";
			this.MenuName = "Set Date Taken...";
		}

		public override void Action()
		{
			PhotoInfo photoInfo = new PhotoInfo(FileInfo.FullName );
			photoInfo.DateTaken = this.DateTime;
			OutputFileInfo = FileInfo ;
		}

		public override void Do()
		{
			Action();
		}

		public override DialogResult ShowUI(Form parentForm)
		{
			SetDateTaken form = new SetDateTaken((AppData) AppDataBase, this);
			return form.ShowDialog(parentForm);
		}


	}
}
