/*
 * Asks whether a folder should be removed from the catalogue only or also deleted from disk. The
 * catalogue-only option is preselected, and the caller reads RemoveFromPFOnly after the dialog
 * returns OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Confirms removing a folder and asks how: from the catalogue only (RemoveFromPFOnly), or
	/// also deleting its files from the disk.
	/// </summary>
	public class FolderRemove : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton removeFromPFOnly;
		private System.Windows.Forms.RadioButton removeFromDisk;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public FolderRemove()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True when the folder is to leave the catalogue only, its files staying on the disk.
		/// </summary>
		public bool RemoveFromPFOnly
		{
			// Defaults to true because the designer checks that radio button. The two buttons
			// share one parent, so they exclude each other and false means delete from disk.
			get { return removeFromPFOnly.Checked; }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.removeFromPFOnly = new System.Windows.Forms.RadioButton();
			this.removeFromDisk = new System.Windows.Forms.RadioButton();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(380, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Remove the selected folder from Photo Finale?";
			// 
			// removeFromPFOnly
			// 
			this.removeFromPFOnly.Checked = true;
			this.removeFromPFOnly.Location = new System.Drawing.Point(20, 48);
			this.removeFromPFOnly.Name = "removeFromPFOnly";
			this.removeFromPFOnly.Size = new System.Drawing.Size(372, 20);
			this.removeFromPFOnly.TabIndex = 1;
			this.removeFromPFOnly.TabStop = true;
			this.removeFromPFOnly.Text = "Remove from Photo Finale only (the photos stay on the disk)";
			// 
			// removeFromDisk
			// 
			this.removeFromDisk.Location = new System.Drawing.Point(20, 72);
			this.removeFromDisk.Name = "removeFromDisk";
			this.removeFromDisk.Size = new System.Drawing.Size(372, 20);
			this.removeFromDisk.TabIndex = 2;
			this.removeFromDisk.Text = "Remove from Photo Finale and delete the folder and its photos";
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(226, 106);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 24);
			this.ok.TabIndex = 3;
			this.ok.Text = "OK";
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(312, 106);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "Cancel";
			// 
			// FolderRemove
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(404, 140);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.removeFromPFOnly);
			this.Controls.Add(this.removeFromDisk);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FolderRemove";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Remove Folder";
			this.ResumeLayout(false);
		}
	}
}
