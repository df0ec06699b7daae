/*
 * Modal dialog that edits the caption of one photo through a SetCaptionCommand. The constructor
 * reads the photo's current Title from a PhotoInfo built on the command's file path and puts it in
 * the text box. OK marks the command as user-initialized and copies the text into its Caption
 * before closing. Cancel closes without touching the command, so a caller can tell the outcomes
 * apart by UserInitialized as well as by the dialog result. No code here writes the caption to the
 * file; that is left to whoever runs the command.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	public class SetCaption : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.TextBox caption;
		private System.Windows.Forms.Label captionLabel;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		private AppData _appData;
		private SetCaptionCommand _command;

		/// <summary>
		/// The command and its FileInfo must be non-null, or building the PhotoInfo throws before
		/// the dialog is shown.
		/// </summary>
		public SetCaption(AppData appData, SetCaptionCommand command)
		{
			InitializeComponent();
			_appData = appData;
			_command = command;
			Normero.PhotoFinale.Base.PhotoInfo photoInfo = new Normero.PhotoFinale.Base.PhotoInfo(command.FileInfo.FullName);
			caption.Text = photoInfo.Title;
		}

		private void InitializeComponent () 
		{
			// Used only to load the form icon from resources.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SetCaption));
			this.cancel = new System.Windows.Forms.Button();
			this.caption = new System.Windows.Forms.TextBox();
			this.captionLabel = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			// With ShowDialog, this DialogResult alone closes the form and returns Cancel, even
			// without the Close in the click handler.
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(179, 82);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 15;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// caption
			// 
			this.caption.Location = new System.Drawing.Point(12, 30);
			// The 64-character cap applies to typing only; a longer Title set from code in the
			// constructor is shown in full.
			this.caption.MaxLength = 64;
			this.caption.Name = "caption";
			this.caption.Size = new System.Drawing.Size(232, 20);
			this.caption.TabIndex = 1;
			this.caption.Text = "";
			// 
			// captionLabel
			// 
			this.captionLabel.Location = new System.Drawing.Point(12, 12);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new System.Drawing.Size(90, 20);
			this.captionLabel.TabIndex = 0;
			this.captionLabel.Text = "Caption:";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			// Shown with ShowDialog, the dialog returns OK after ok_Click has already filled the
			// command.
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(102, 82);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 14;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// SetCaption
			// 
			this.AcceptButton = this.ok;
			// No automatic scaling, so the fixed pixel positions and sizes above are used exactly
			// as given.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(259, 115);
			this.Controls.Add(this.caption);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.captionLabel);
			this.Controls.Add(this.ok);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetCaption";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Caption";
			this.ResumeLayout(false);
		}
		#endregion

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Set before Caption so the command is flagged as filled by the user whenever Caption
			// comes from this dialog.
			_command.UserInitialized = true;
			_command.Caption = caption.Text;
			this.Close();
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// Leaves the command unchanged, so its UserInitialized and Caption keep whatever they
			// held before.
			Close();
		}
	}
}
