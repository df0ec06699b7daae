/*
 * The constructor keeps the photo's record and the edited image, and names the file in the
 * question. Only the Save button runs code here. Don't Save and Cancel close through their preset
 * DialogResult values, and ControlBox false leaves no close box to end the dialog another way.
 * save_Click picks the target name, writes the image, and then adds the new file to the catalogue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks whether to save the changes made to the photo in the viewer before another is shown
	/// or the program closes. Save writes the image as the Save menu does (beside the original,
	/// with " changed" added to its name when the "Use Changed Suffix" setting is on) and ends with
	/// OK; Don't Save ends with No; Cancel with Cancel.
	/// </summary>
	public class SaveImageConfirm : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.Label question;
		private System.Windows.Forms.Button save;
		private System.Windows.Forms.Button dontSave;
		private System.Windows.Forms.Button cancel;
		private PhotoInfo _photoInfo;
		private PFImage _image;

		public SaveImageConfirm(PhotoInfo photoInfo, PFImage image)
		{
			InitializeComponent();
			_photoInfo = photoInfo;
			_image = image;
			question.Text = "Do you want to save the changes made to " + photoInfo.FileName + "?";
		}

		private void InitializeComponent()
		{
			this.question = new System.Windows.Forms.Label();
			this.save = new System.Windows.Forms.Button();
			this.dontSave = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// question
			// 
			this.question.Location = new System.Drawing.Point(12, 12);
			this.question.Name = "question";
			this.question.Size = new System.Drawing.Size(300, 40);
			this.question.TabIndex = 0;
			// 
			// save
			// 
			this.save.BackColor = System.Drawing.SystemColors.Control;
			this.save.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.save.Location = new System.Drawing.Point(84, 62);
			this.save.Name = "save";
			this.save.Size = new System.Drawing.Size(72, 22);
			this.save.TabIndex = 1;
			this.save.Text = "Save";
			this.save.Click += new System.EventHandler(this.save_Click);
			// 
			// dontSave
			// 
			this.dontSave.BackColor = System.Drawing.SystemColors.Control;
			this.dontSave.DialogResult = System.Windows.Forms.DialogResult.No;
			this.dontSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dontSave.Location = new System.Drawing.Point(162, 62);
			this.dontSave.Name = "dontSave";
			this.dontSave.Size = new System.Drawing.Size(72, 22);
			this.dontSave.TabIndex = 2;
			this.dontSave.Text = "Don't Save";
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(240, 62);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(72, 22);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// SaveImageConfirm
			// 
			this.AcceptButton = this.save;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(324, 96);
			this.ControlBox = false;
			this.Controls.Add(this.question);
			this.Controls.Add(this.save);
			this.Controls.Add(this.dontSave);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveImageConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Changes";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// A failed save is reported and leaves the dialog open.
		/// </summary>
		private void save_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sourceFile = _photoInfo.FileInfo.FullName;
				// The format is read from the source path, so the image is written in the same
				// format as the photo it came from.
				FileFormatInfo format = FileFormat.FromPath(sourceFile);
				// The setting is unboxed to bool, so a missing or non-bool value throws and is
				// reported by the catch below.
				string destinationFile = DefaultFile.GetChangedFileName(sourceFile, (bool)Config.GetValue("Use Changed Suffix"));
				PhotoInfo newPhoto = new PhotoInfo(destinationFile, _photoInfo);
				_image.Save(newPhoto.FileInfo.FullName, sourceFile, format.ImageFileFormat, 95);
				// The catalogue gets the new record only after Save returns, so a failed write
				// adds nothing to it.
				PhotoArchive.AddPhoto(newPhoto);
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred while saving the photo - " + ex.Message, Application.ProductName);
			}
		}
	}
}
