/*
 * A modal dialog shows a photo folder's name, path, photo count, storage size, and the directory's
 * creation and last-write times. The constructor fills all of these once from the PhotoFolder
 * passed in, and nothing on the form writes back to the folder.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Base;

#endregion

namespace Normero.PhotoFinale
{
	public class FolderProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label photoCount;
		private System.Windows.Forms.Label size;
		private System.Windows.Forms.Label created;
		private System.Windows.Forms.TextBox name;
		private System.Windows.Forms.Label changed;
		private System.Windows.Forms.Label createLabel;
		private SharpLibrary.WinControls.TextBoxEx path;
        private System.Windows.Forms.Label changeLabel;

		public FolderProperties(PhotoFolder photoFolder)
		{
			InitializeComponent();

			name.Text	= photoFolder.Name;
			path.Text	= photoFolder.Directory;
			photoCount.Text = photoFolder.Count.ToString();
			// An empty folder shows a bare "0" instead of going through the storage-size
			// formatter.
			if (photoFolder.Count == 0)
			{
				size.Text = "0";
			}
			else
				size.Text	= Utility.StringUtil.FormatStorageSize(photoFolder.StorageSize);

            // Any failure reading the directory's times hides both date rows, values and captions,
            // rather than leaving placeholder text.
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(photoFolder.Directory);
                created.Text = di.CreationTime.ToLongDateString();
                created.Text += ", " + di.CreationTime.ToLongTimeString();
                changed.Text = di.LastWriteTime.ToLongDateString();
                changed.Text += ", " + di.LastWriteTime.ToLongTimeString();
            }
            catch
            {
                created.Visible = false;
                changed.Visible = false;
                createLabel.Visible = false;
                changeLabel.Visible = false;
            }
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FolderProperties));
			this.OK = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.createLabel = new System.Windows.Forms.Label();
			this.photoCount = new System.Windows.Forms.Label();
			this.size = new System.Windows.Forms.Label();
			this.created = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.TextBox();
            this.changeLabel = new System.Windows.Forms.Label();
			this.changed = new System.Windows.Forms.Label();
			this.path = new SharpLibrary.WinControls.TextBoxEx();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OK.Location = new System.Drawing.Point(490, 172);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(77, 22);
			this.OK.TabIndex = 0;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(4, 26);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(59, 57);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 8;
			this.pictureBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(82, 126);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 20);
			this.label1.TabIndex = 7;
			this.label1.Text = "Size:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(81, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Path:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(70, 103);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Photos:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(75, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 20);
			this.label4.TabIndex = 1;
			this.label4.Text = "Name:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// createLabel
			// 
			this.createLabel.Location = new System.Drawing.Point(66, 149);
			this.createLabel.Name = "createLabel";
			this.createLabel.Size = new System.Drawing.Size(57, 20);
			this.createLabel.TabIndex = 9;
			this.createLabel.Text = "Created:";
			this.createLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// photoCount
			// 
			this.photoCount.Location = new System.Drawing.Point(127, 103);
			this.photoCount.Name = "photoCount";
			this.photoCount.Size = new System.Drawing.Size(119, 12);
			this.photoCount.TabIndex = 6;
			this.photoCount.Text = "photoCount";
			// 
			// size
			// 
			this.size.Location = new System.Drawing.Point(127, 126);
			this.size.Name = "size";
			this.size.Size = new System.Drawing.Size(203, 14);
			this.size.TabIndex = 8;
			this.size.Text = "size";
			// 
			// created
			// 
			this.created.Location = new System.Drawing.Point(127, 149);
			this.created.Name = "created";
			this.created.Size = new System.Drawing.Size(350, 16);
			this.created.TabIndex = 10;
			this.created.Text = "created";
			// 
			// name
			// 
			this.name.BackColor = System.Drawing.Color.LightSteelBlue;
			this.name.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.name.Location = new System.Drawing.Point(127, 12);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(200, 13);
			this.name.TabIndex = 2;
			this.name.Text = "name";
			// 
			// changeLabel
			// 
			this.changeLabel.Location = new System.Drawing.Point(37, 172);
			this.changeLabel.Name = "changeLabel";
			this.changeLabel.Size = new System.Drawing.Size(86, 20);
			this.changeLabel.TabIndex = 11;
			this.changeLabel.Text = "Last changed:";
			this.changeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// changed
			// 
			this.changed.Location = new System.Drawing.Point(127, 173);
			this.changed.Name = "changed";
			this.changed.Size = new System.Drawing.Size(346, 15);
			this.changed.TabIndex = 12;
			this.changed.Text = "changed";
			// 
			// path
			// 
			this.path.DisableBackColor = System.Drawing.Color.White;
			this.path.DrawBorder = true;
			this.path.Location = new System.Drawing.Point(126, 33);
			this.path.Multiline = true;
			this.path.Name = "path";
			this.path.ReadOnly = true;
			this.path.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.path.Size = new System.Drawing.Size(441, 59);
			this.path.TabIndex = 4;
			// 
			// FolderProperties
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.OK;
			this.ClientSize = new System.Drawing.Size(576, 203);
			this.Controls.Add(this.path);
			this.Controls.Add(this.changed);
			this.Controls.Add(this.changeLabel);
			this.Controls.Add(this.name);
			this.Controls.Add(this.created);
			this.Controls.Add(this.size);
			this.Controls.Add(this.photoCount);
			this.Controls.Add(this.createLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderProperties";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photo Folder Properties";
			this.ResumeLayout(false);
		}

		#region Event Handlers

		/// <summary>
		/// This button is both the form's accept and cancel button, so Enter and Escape both reach
		/// this handler and close the dialog with OK.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion
	}
}
