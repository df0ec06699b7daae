/*
 * Converts an image file on disk to the format in FileFormatInfo. ShowUI passes this command to
 * ConvertForm, and RequiresUserInput marks that step as needed. Action converts the file named by
 * FileInfo. It then points OutputFileInfo at the path Convert returns, so the output path comes
 * from the conversion, not from FileInfo.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for ConvertImageFormatCommand.
	/// </summary>
	public class ConvertImageFormatCommand : AppCommand
	{
		public FileFormatInfo FileFormatInfo;

		public override AppCommand CreateInstance()
		{
			return new ConvertImageFormatCommand();
		}

		public ConvertImageFormatCommand() : base()
		{
			this.RequiredPackage = AppFeatures.StandardUpdate;
			this.Batchable = true;
			this.RequiresUserInput = true;
			this.Name = "ConvertImageType";
			this.DisplayName = "Convert Image Type";
			this.MenuName = "Convert Image Type...";
		}

		public override void Action()
		{
			string filePath = ImageOperations.Convert(FileInfo.FullName, this.FileFormatInfo.ImageFileFormat, true );
			OutputFileInfo = new FileInfo(filePath );
		}

		public override DialogResult ShowUI(Form parentForm)
		{
			ConvertForm form = new ConvertForm((AppData) AppDataBase, this);
			return form.ShowDialog(parentForm);
		}

	}
}
