/*
 * Builds every new name through NewName, which both the live example label and the renaming loop
 * use, so the preview always matches the first photo's result. ok_Click checks that first name,
 * then walks a copy of the collection in order, moving each file and replacing its catalogue
 * record. The dialog closes with OK only if every move succeeds. An exception stops the loop where
 * it is, so photos already moved keep their new names and the rest keep their old ones.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Renames several photos by a pattern: a name followed by a number counting up from the start
	/// number, each photo keeping its extension and folder ("Beach 1.jpg", "Beach 2.jpg", ...).
	/// A name already taken gets a number in brackets. The catalogue's record of each photo goes
	/// with it to the new name.
	/// </summary>
	public class RenameMultipleFiles : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox baseName;
		private System.Windows.Forms.Label startLabel;
		private System.Windows.Forms.NumericUpDown startNumber;
		private System.Windows.Forms.Label example;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		/// <summary>
		/// The order of this collection decides the numbers: the photo at index i gets the start
		/// number plus i.
		/// </summary>
		private PhotoCollection _photos;

		public RenameMultipleFiles(PhotoCollection photos)
		{
			InitializeComponent();
			_photos = photos;
			ShowExample();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.baseName = new System.Windows.Forms.TextBox();
			this.startLabel = new System.Windows.Forms.Label();
			this.startNumber = new System.Windows.Forms.NumericUpDown();
			this.example = new System.Windows.Forms.Label();
			this.cancel = new System.Windows.Forms.Button();
			this.ok = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 12);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(160, 18);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "New name:";
			// 
			// baseName
			// 
			this.baseName.Location = new System.Drawing.Point(12, 30);
			this.baseName.Name = "baseName";
			this.baseName.Size = new System.Drawing.Size(180, 20);
			this.baseName.TabIndex = 1;
			this.baseName.Text = "Photo";
			this.baseName.TextChanged += new System.EventHandler(this.pattern_Changed);
			// 
			// startLabel
			// 
			this.startLabel.Location = new System.Drawing.Point(200, 12);
			this.startLabel.Name = "startLabel";
			this.startLabel.Size = new System.Drawing.Size(80, 18);
			this.startLabel.TabIndex = 2;
			this.startLabel.Text = "Start at:";
			// 
			// startNumber
			// 
			this.startNumber.Location = new System.Drawing.Point(200, 30);
			this.startNumber.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			this.startNumber.Name = "startNumber";
			this.startNumber.Size = new System.Drawing.Size(70, 20);
			this.startNumber.TabIndex = 3;
			this.startNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.startNumber.ValueChanged += new System.EventHandler(this.pattern_Changed);
			// 
			// example
			// 
			this.example.Location = new System.Drawing.Point(12, 58);
			this.example.Name = "example";
			this.example.Size = new System.Drawing.Size(258, 18);
			this.example.TabIndex = 4;
			// 
			// ok
			// 
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(127, 86);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 5;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(204, 86);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 6;
			this.cancel.Text = "Cancel";
			// 
			// RenameMultipleFiles
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(284, 120);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.baseName);
			this.Controls.Add(this.startLabel);
			this.Controls.Add(this.startNumber);
			this.Controls.Add(this.example);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RenameMultipleFiles";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rename Multiple Files";
			((System.ComponentModel.ISupportInitialize)(this.startNumber)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The name of the photo at index in the list, without extension: the name typed, a space
		/// and its number, padded with zeros to the width of the last number (10 photos from 1 give
		/// "Beach 01" to "Beach 10").
		/// </summary>
		private string NewName(int index)
		{
			// With start 8 and 3 photos, last is 10 and its width is 2, so the names run "Beach
			// 08", "Beach 09", "Beach 10". Math.Max keeps last at the start number when there are
			// no photos, so the example can still be built.
			int last = (int)startNumber.Value + Math.Max(_photos.Count, 1) - 1;
			int number = (int)startNumber.Value + index;
			return baseName.Text.Trim() + " " + number.ToString().PadLeft(last.ToString().Length, '0');
		}

		private void ShowExample()
		{
			// With no photos, the example falls back to ".jpg".
			string extension = _photos.Count > 0 ? _photos[0].FileInfo.Extension : ".jpg";
			example.Text = "Example: " + NewName(0) + extension;
		}

		private void pattern_Changed(object sender, System.EventArgs e)
		{
			ShowExample();
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Only the first name is checked, because the others differ from it only in digits of
			// the same padded width.
			if (baseName.Text.Trim() == "" || !CheckValid.FileName(NewName(0)))
			{
				MessageBox.Show(this, "Please enter a name that can be used for a file.", Application.ProductName);
				return;
			}
			try
			{
				// A copy, because the catalogue drops each renamed photo from the collections
				// it is in.
				PhotoCollection photos = new PhotoCollection(_photos);
				for (int i = 0; i < photos.Count; i++)
				{
					PhotoInfo photo = photos[i];
					string source = photo.FileInfo.FullName;
					string target = Path.Combine(photo.FileInfo.DirectoryName, NewName(i) + photo.FileInfo.Extension);
					// A photo that already has the name the pattern gives it is left alone.
					if (String.Equals(source, target, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					target = DefaultFile.GetUnusedFileName(target);
					File.Move(source, target);
					// The record is replaced only after File.Move returns, so a failed move leaves
					// the catalogue pointing at the file that is still in place.
					PhotoArchive.AddPhoto(new PhotoInfo(target, photo));
					PhotoArchive.RemovePhoto(photo);
				}
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				// The dialog stays open after an error, with the photos renamed so far kept.
				Log.Exception(ex);
				MessageBox.Show(this, "An error occurred while renaming the photos - " + ex.Message, Application.ProductName);
			}
		}
	}
}
