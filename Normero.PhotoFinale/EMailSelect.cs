/*
 * Asks which route to use for sending photos. The radio buttons are set from the stored choice,
 * and ok_Click writes the chosen route back and, if asked, switches off the prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks how the photos are sent: through Photo Finale's mail service ("Use Normero Mail") or
	/// through the e-mail program of this computer. OK keeps the choice; with "Don't ask again"
	/// "Show Mail Select" is turned off and the choice is used from then on. Cancel sends nothing.
	/// </summary>
	public class EMailSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.RadioButton normeroMail;
		private System.Windows.Forms.RadioButton mailProgram;
		private System.Windows.Forms.CheckBox dontAskAgain;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public EMailSelect()
		{
			InitializeComponent();

			// The cast needs a stored bool; a missing or differently typed entry throws out of the
			// constructor.
			bool useNormeroMail = (bool)Config.GetValue("Use Normero Mail");
			normeroMail.Checked = useNormeroMail;
			// Both buttons are set explicitly, so exactly one is checked whatever the stored value
			// is.
			mailProgram.Checked = !useNormeroMail;
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.normeroMail = new System.Windows.Forms.RadioButton();
			this.mailProgram = new System.Windows.Forms.RadioButton();
			this.dontAskAgain = new System.Windows.Forms.CheckBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(16, 16);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(340, 20);
			this.message.TabIndex = 0;
			this.message.Text = "How do you want to send the photos?";
			// 
			// normeroMail
			// 
			this.normeroMail.Location = new System.Drawing.Point(24, 44);
			this.normeroMail.Name = "normeroMail";
			this.normeroMail.Size = new System.Drawing.Size(330, 20);
			this.normeroMail.TabIndex = 1;
			this.normeroMail.Text = "Send with Photo Finale (no e-mail program needed)";
			// 
			// mailProgram
			// 
			this.mailProgram.Location = new System.Drawing.Point(24, 68);
			this.mailProgram.Name = "mailProgram";
			this.mailProgram.Size = new System.Drawing.Size(330, 20);
			this.mailProgram.TabIndex = 2;
			this.mailProgram.Text = "Send with my e-mail program";
			// 
			// dontAskAgain
			// 
			this.dontAskAgain.Location = new System.Drawing.Point(16, 100);
			this.dontAskAgain.Name = "dontAskAgain";
			this.dontAskAgain.Size = new System.Drawing.Size(200, 20);
			this.dontAskAgain.TabIndex = 3;
			this.dontAskAgain.Text = "Don't ask me again";
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(200, 132);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 4;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(284, 132);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// EMailSelect
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(376, 168);
			this.Controls.Add(this.message);
			this.Controls.Add(this.normeroMail);
			this.Controls.Add(this.mailProgram);
			this.Controls.Add(this.dontAskAgain);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EMailSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-Mail Photos";
			this.ResumeLayout(false);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// The choice is saved on every OK, whether or not the prompt is switched off.
			Config.SetValue("Use Normero Mail", normeroMail.Checked);
			// This can only turn the prompt off; an unchecked box leaves the existing setting as
			// it is.
			if (dontAskAgain.Checked)
			{
				Config.SetValue("Show Mail Select", false);
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
