/*
 * Edits one album row through a fixed dialog: the constructor copies the row into the controls and
 * keeps a reference to it, and OK writes the controls back into that same row before closing.
 * Cancel closes through its DialogResult and never touches the row, so nothing changes until OK
 * succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.Lab.Entity;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The properties of a web album: its name, description and password, whether it is shared,
	/// and what its visitors may do. OK writes them into the album's row (the caller saves the
	/// albums); Cancel leaves the row as it was.
	/// </summary>
	public class AlbumProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox albumName;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.TextBox description;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox password;
		private System.Windows.Forms.CheckBox shared;
		private System.Windows.Forms.CheckBox allowComments;
		private System.Windows.Forms.CheckBox allowOrder;
		private System.Windows.Forms.CheckBox allowAdd;
		private System.Windows.Forms.CheckBox hiResDownload;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		private AlbumDataSet.AlbumRow _albumRow;

		public AlbumProperties(AlbumDataSet.AlbumRow albumRow)
		{
			InitializeComponent();

			_albumRow = albumRow;
			albumName.Text = albumRow.Name;
			description.Text = albumRow.Description;
			// Null columns show as an empty password and unchecked boxes.
			password.Text = albumRow.IsPasswordNull() ? "" : albumRow.Password;
			shared.Checked = !albumRow.IsSharedNull() && albumRow.Shared;
			allowComments.Checked = !albumRow.IsAllowCommentsNull() && albumRow.AllowComments;
			allowOrder.Checked = !albumRow.IsAllowOrderNull() && albumRow.AllowOrder;
			allowAdd.Checked = !albumRow.IsAllowAddNull() && albumRow.AllowAdd;
			hiResDownload.Checked = !albumRow.IsHiResDownloadNull() && albumRow.HiResDownload;
			this.Text = "Web Album Properties - " + albumRow.Name;
		}

		/// <summary>
		/// The text boxes cap input at 100, 1000 and 50 characters for name, description and
		/// password.
		/// </summary>
		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.albumName = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.description = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.password = new System.Windows.Forms.TextBox();
			this.shared = new System.Windows.Forms.CheckBox();
			this.allowComments = new System.Windows.Forms.CheckBox();
			this.allowOrder = new System.Windows.Forms.CheckBox();
			this.allowAdd = new System.Windows.Forms.CheckBox();
			this.hiResDownload = new System.Windows.Forms.CheckBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(16, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(90, 16);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name:";
			// 
			// albumName
			// 
			this.albumName.Location = new System.Drawing.Point(110, 14);
			this.albumName.MaxLength = 100;
			this.albumName.Name = "albumName";
			this.albumName.Size = new System.Drawing.Size(260, 20);
			this.albumName.TabIndex = 1;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(16, 44);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(90, 16);
			this.descriptionLabel.TabIndex = 2;
			this.descriptionLabel.Text = "Description:";
			// 
			// description
			// 
			this.description.Location = new System.Drawing.Point(110, 42);
			this.description.MaxLength = 1000;
			this.description.Multiline = true;
			this.description.Name = "description";
			this.description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.description.Size = new System.Drawing.Size(260, 60);
			this.description.TabIndex = 3;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(16, 114);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(90, 16);
			this.passwordLabel.TabIndex = 4;
			this.passwordLabel.Text = "Password:";
			// 
			// password
			// 
			this.password.Location = new System.Drawing.Point(110, 112);
			this.password.MaxLength = 50;
			this.password.Name = "password";
			this.password.Size = new System.Drawing.Size(160, 20);
			this.password.TabIndex = 5;
			// 
			// shared
			// 
			this.shared.Location = new System.Drawing.Point(16, 144);
			this.shared.Name = "shared";
			this.shared.Size = new System.Drawing.Size(350, 20);
			this.shared.TabIndex = 6;
			this.shared.Text = "Share this album so others can view it";
			// 
			// allowComments
			// 
			this.allowComments.Location = new System.Drawing.Point(16, 166);
			this.allowComments.Name = "allowComments";
			this.allowComments.Size = new System.Drawing.Size(350, 20);
			this.allowComments.TabIndex = 7;
			this.allowComments.Text = "Visitors may add comments";
			// 
			// allowOrder
			// 
			this.allowOrder.Location = new System.Drawing.Point(16, 188);
			this.allowOrder.Name = "allowOrder";
			this.allowOrder.Size = new System.Drawing.Size(350, 20);
			this.allowOrder.TabIndex = 8;
			this.allowOrder.Text = "Visitors may order prints";
			// 
			// allowAdd
			// 
			this.allowAdd.Location = new System.Drawing.Point(16, 210);
			this.allowAdd.Name = "allowAdd";
			this.allowAdd.Size = new System.Drawing.Size(350, 20);
			this.allowAdd.TabIndex = 9;
			this.allowAdd.Text = "Visitors may add photos";
			// 
			// hiResDownload
			// 
			this.hiResDownload.Location = new System.Drawing.Point(16, 232);
			this.hiResDownload.Name = "hiResDownload";
			this.hiResDownload.Size = new System.Drawing.Size(350, 20);
			this.hiResDownload.TabIndex = 10;
			this.hiResDownload.Text = "Visitors may download the full size photos";
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(214, 266);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 11;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(296, 266);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 12;
			this.cancel.Text = "Cancel";
			// 
			// AlbumProperties
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(388, 302);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.albumName);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.description);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.password);
			this.Controls.Add(this.shared);
			this.Controls.Add(this.allowComments);
			this.Controls.Add(this.allowOrder);
			this.Controls.Add(this.allowAdd);
			this.Controls.Add(this.hiResDownload);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlbumProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Web Album Properties";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The album must keep a name; an empty password is no password.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			// An empty or blank name keeps the dialog open with DialogResult unset; the trimmed
			// name is what gets stored.
			string name = albumName.Text.Trim();
			if (name == "")
			{
				MessageBox.Show(this, "Please enter a name for the album.", Application.ProductName);
				return;
			}

			_albumRow.Name = name;
			_albumRow.Description = description.Text;
			// Only an empty box clears the password; the text is not trimmed, so a single space is
			// stored as the password.
			if (password.Text == "")
			{
				_albumRow.SetPasswordNull();
			}
			else
			{
				_albumRow.Password = password.Text;
			}
			// Boolean columns are always written, so a null in the row becomes false after OK.
			_albumRow.Shared = shared.Checked;
			_albumRow.AllowComments = allowComments.Checked;
			_albumRow.AllowOrder = allowOrder.Checked;
			_albumRow.AllowAdd = allowAdd.Checked;
			_albumRow.HiResDownload = hiResDownload.Checked;

			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
