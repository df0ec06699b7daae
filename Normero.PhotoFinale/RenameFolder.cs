/*
 * Splits the folder path into its parent and last part in the constructor, shows both, and on OK
 * checks the typed name before building the new path from that same parent. Nothing is moved here.
 * The dialog only sets NewPathSelected, which stays null whenever it ends without OK, including
 * when the name is left unchanged.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks for a new name for a folder of the catalogue. On OK, NewPathSelected is the folder's
	/// path with its last part renamed; the caller moves the folder there.
	/// </summary>
	public class RenameFolder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label location;
		private System.Windows.Forms.TextBox newName;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		private string _parentDirectory;
		private string _oldName;
		private string _newPathSelected;

		public RenameFolder(string directory)
		{
			InitializeComponent();

			// Trailing separators are trimmed first, so "C:\Photos\Trip\" gives the parent
			// "C:\Photos" and the name "Trip". Without the trim, GetDirectoryName would return the
			// folder itself and GetFileName an empty name.
			string trimmed = directory.TrimEnd(Path.DirectorySeparatorChar, '\\', '/');
			_parentDirectory = Path.GetDirectoryName(trimmed);
			_oldName = Path.GetFileName(trimmed);

			location.Text = _parentDirectory;
			newName.Text = _oldName;
		}

		/// <summary>
		/// The folder's new full path, set when the dialog closes with OK.
		/// </summary>
		public string NewPathSelected
		{
			get { return _newPathSelected; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			string name = newName.Text.Trim();

			// The name is already trimmed, so a name of only spaces counts as empty.
			if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
			{
				MessageBox.Show(this, "Please enter a valid folder name.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}

			// An unchanged name ends as Cancel, so the caller has nothing to move.
			if (name == _oldName)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}

			string newPath = Path.Combine(_parentDirectory, name);
			// A file with that name would also occupy the path, so both are checked.
			if (Directory.Exists(newPath) || File.Exists(newPath))
			{
				MessageBox.Show(this, "A folder named \"" + name + "\" already exists here. Please choose another name.", Application.ProductName);
				newName.Focus();
				newName.SelectAll();
				return;
			}

			_newPathSelected = newPath;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.location = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.newName = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Folder location:";
			// 
			// location
			// 
			this.location.AutoEllipsis = true;
			this.location.Location = new System.Drawing.Point(12, 30);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(360, 16);
			this.location.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "New folder name:";
			// 
			// newName
			// 
			this.newName.Location = new System.Drawing.Point(12, 74);
			this.newName.MaxLength = 255;
			this.newName.Name = "newName";
			this.newName.Size = new System.Drawing.Size(360, 20);
			this.newName.TabIndex = 3;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(206, 108);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 4;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(292, 108);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// RenameFolder
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(384, 142);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.location);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.newName);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RenameFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rename Folder";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
