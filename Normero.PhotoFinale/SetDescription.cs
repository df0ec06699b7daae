/*
 * Prefills a multiline box with the photo's current description. On OK it copies the text into the
 * command as it stands, even when it is empty, and flags the command as set by the user. Cancel
 * returns DialogResult.Cancel and leaves the command as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that edits the description of a photo. The new description goes into the command
	/// for the caller to apply; this form does not write it to the file.
	/// </summary>
	public class SetDescription : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.TextBox description;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		private AppData _appData;
		private SetDescriptionCommand _command;

		public SetDescription(AppData appData, SetDescriptionCommand command)
		{
			InitializeComponent();
			_appData = appData;
			_command = command;
			// Prefills the text box with the current description of the file the command names.
			PhotoInfo photoInfo = new PhotoInfo(command.FileInfo.FullName);
			description.Text = photoInfo.Description;
		}

		private void InitializeComponent()
		{
			this.cancel = new System.Windows.Forms.Button();
			this.description = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(179, 142);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// description
			// 
			this.description.Location = new System.Drawing.Point(12, 30);
			this.description.Multiline = true;
			this.description.Name = "description";
			this.description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.description.Size = new System.Drawing.Size(232, 100);
			this.description.TabIndex = 1;
			this.description.Text = "";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(12, 12);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(90, 18);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "Description:";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(102, 142);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// SetDescription
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(259, 175);
			this.Controls.Add(this.description);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.ok);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetDescription";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Description";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The form has no AcceptButton, so Enter in the multiline box starts a new line, and only
		/// a click on OK reaches this handler.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			_command.UserInitialized = true;
			_command.Description = description.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
