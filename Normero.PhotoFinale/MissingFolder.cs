/*
 * Shows a modal dialog saying that a catalogue folder is missing from disk, and records what the
 * user chooses to do. Reconnect opens a folder picker that starts at the missing folder's parent.
 * If the user picks a folder, the dialog stores it and closes with DialogResult.OK. Remove also
 * closes with OK. Cancel or Escape closes with DialogResult.Cancel. Callers read
 * MissingFolderAction and NewPath once ShowDialog returns.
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
	/// Tells that a folder of the catalogue is no longer on the disk and asks what to do: find it
	/// where it went (Reconnect, with NewPath the folder picked), take it out of the catalogue
	/// (Remove), or neither (Cancel).
	/// </summary>
	public class MissingFolder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label location;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button reconnect;
		private System.Windows.Forms.Button remove;
		private System.Windows.Forms.Button cancel;

		private string _directory;
		private string _newPath;
		/// <summary>
		/// This stays Cancel when the user leaves by Cancel, Escape or the title bar, because no
		/// handler sets it then.
		/// </summary>
		private MissingFolderAction _missingFolderAction = MissingFolderAction.Cancel;

		public MissingFolder(string directory)
		{
			InitializeComponent();

			_directory = directory;
			location.Text = directory;
		}

		/// <summary>
		/// What the user chose; Cancel until a choice is made.
		/// </summary>
		public MissingFolderAction MissingFolderAction
		{
			get { return _missingFolderAction; }
		}

		/// <summary>
		/// The folder's new location, set when the user reconnects it.
		/// </summary>
		public string NewPath
		{
			get { return _newPath; }
		}

		private void reconnect_Click(object sender, System.EventArgs e)
		{
			SelectDirectory selectDirectory = new SelectDirectory();
			selectDirectory.OnlyFilesystem = true;
			selectDirectory.DescriptionText = "Select the new location of the folder\n" + _directory;
			// Trailing separators are trimmed first so that the real parent is found:
			// "C:\Photos\Trip\" gives "C:\Photos". For a root path the result can be null.
			string parent = Path.GetDirectoryName(_directory.TrimEnd(Path.DirectorySeparatorChar, '\\', '/'));
			if (parent != null && Directory.Exists(parent))
			{
				selectDirectory.DirectoryPathIn = parent;
			}

			// If the picker is cancelled, nothing is recorded and this dialog stays open.
			if (selectDirectory.ShowDialog(this) == DialogResult.OK)
			{
				_newPath = selectDirectory.DirectoryPathOut;
				_missingFolderAction = MissingFolderAction.Reconnect;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			_missingFolderAction = MissingFolderAction.Remove;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.location = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.reconnect = new System.Windows.Forms.Button();
			this.remove = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "This folder can no longer be found:";
			// 
			// location
			// 
			this.location.AutoEllipsis = true;
			this.location.Location = new System.Drawing.Point(12, 30);
			this.location.Name = "location";
			this.location.Size = new System.Drawing.Size(400, 16);
			this.location.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(400, 32);
			this.label2.TabIndex = 2;
			this.label2.Text = "If it was moved or renamed, click Reconnect to show where it is now. Click Remove to take it out of the library.";
			// 
			// reconnect
			// 
			this.reconnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.reconnect.Location = new System.Drawing.Point(160, 98);
			this.reconnect.Name = "reconnect";
			this.reconnect.Size = new System.Drawing.Size(80, 24);
			this.reconnect.TabIndex = 3;
			this.reconnect.Text = "Reconnect...";
			this.reconnect.Click += new System.EventHandler(this.reconnect_Click);
			// 
			// remove
			// 
			this.remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remove.Location = new System.Drawing.Point(246, 98);
			this.remove.Name = "remove";
			this.remove.Size = new System.Drawing.Size(80, 24);
			this.remove.TabIndex = 4;
			this.remove.Text = "Remove";
			this.remove.Click += new System.EventHandler(this.remove_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(332, 98);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 24);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// MissingFolder
			// 
			this.AcceptButton = this.reconnect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(424, 132);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.location);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.reconnect);
			this.Controls.Add(this.remove);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MissingFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Folder Not Found";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
