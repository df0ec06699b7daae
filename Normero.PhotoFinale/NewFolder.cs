/*
 * A modal dialog that offers a folder name in a text box and, when OK is pressed, keeps the
 * trimmed text for the caller to read through SelectedName.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks for the name of a new folder, offering the name given. On OK, SelectedName is the name
	/// entered; the caller makes the folder.
	/// </summary>
	public class NewFolder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox folderName;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		private string _selectedName;

		public NewFolder(string name)
		{
			InitializeComponent();

			folderName.Text = name;
			// Selecting the offered name lets the first keystroke replace it whole.
			folderName.SelectAll();
		}

		/// <summary>
		/// The name entered, set when the dialog closes with OK.
		/// </summary>
		public string SelectedName
		{
			// Stays null unless OK was pressed, since only ok_Click assigns it.
			get { return _selectedName; }
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Trim drops spaces at both ends, so an all-blank entry gives an empty string.
			_selectedName = folderName.Text.Trim();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.folderName = new System.Windows.Forms.TextBox();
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
			this.label1.Text = "New folder name:";
			// 
			// folderName
			// 
			this.folderName.Location = new System.Drawing.Point(12, 30);
			this.folderName.MaxLength = 255;
			this.folderName.Name = "folderName";
			this.folderName.Size = new System.Drawing.Size(360, 20);
			this.folderName.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(206, 64);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(292, 64);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// NewFolder
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(384, 98);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.folderName);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Folder";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
