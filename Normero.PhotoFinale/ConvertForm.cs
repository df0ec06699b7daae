/*
 * Offers each writable image type once, picks the one the command already holds if it has one, and
 * on OK writes the choice back into the command. The command is changed only when the user presses
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that chooses the file type a ConvertImageFormatCommand converts photos to, from the
	/// types the program writes.
	/// </summary>
	public class ConvertForm : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private DataComboBox formatList;
		private System.Windows.Forms.Label formatLabel;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		private AppData _appData;
		private ConvertImageFormatCommand _command;

		public ConvertForm(AppData appData, ConvertImageFormatCommand command)
		{
			InitializeComponent();
			_appData = appData;
			_command = command;

			// One entry for each writable image format (JPEG, BMP, GIF, PNG, TIFF), under its
			// first extension.
			foreach (FileFormatInfo info in FileFormat.ReadableFormats)
			{
				// IndexOfUserData skips a format whose ImageFileFormat is already listed, so the
				// first FileFormatInfo found for each format wins.
				if (info.Writable && formatList.IndexOfUserData(info.ImageFileFormat) == -1)
				{
					formatList.AddUserDataItem(info.Description + " (" + info.Extension + ")", info.ImageFileFormat);
				}
			}
			// Without a previous choice, the first entry is the default; a format the command
			// already holds replaces it.
			formatList.SelectedIndex = 0;
			if (_command.FileFormatInfo != null)
			{
				formatList.SelectUserDataItem(_command.FileFormatInfo.ImageFileFormat);
			}
		}

		private void InitializeComponent()
		{
			this.cancel = new System.Windows.Forms.Button();
			this.formatList = new Normero.PhotoFinale.Controls.DataComboBox();
			this.formatLabel = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(179, 70);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// formatList
			// 
			this.formatList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.formatList.Location = new System.Drawing.Point(12, 30);
			this.formatList.Name = "formatList";
			this.formatList.Size = new System.Drawing.Size(232, 21);
			this.formatList.TabIndex = 1;
			// 
			// formatLabel
			// 
			this.formatLabel.Location = new System.Drawing.Point(12, 12);
			this.formatLabel.Name = "formatLabel";
			this.formatLabel.Size = new System.Drawing.Size(200, 18);
			this.formatLabel.TabIndex = 0;
			this.formatLabel.Text = "Convert photos to:";
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(102, 70);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// ConvertForm
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(259, 103);
			this.Controls.Add(this.formatList);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.formatLabel);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConvertForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert Image Type";
			this.ResumeLayout(false);
		}
		#endregion

		private void ok_Click(object sender, System.EventArgs e)
		{
			// UserInitialized marks that the user chose the format in this dialog.
			_command.FileFormatInfo = FileFormat.FromType((ImageFileFormat)formatList.GetUserData(formatList.SelectedIndex));
			_command.UserInitialized = true;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
