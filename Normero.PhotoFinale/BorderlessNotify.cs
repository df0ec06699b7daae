/*
 * A fixed dialog shown before printing borderless photos; its caller reads DialogResult, OK to go
 * on and Cancel to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Told before borderless photos are printed: the printer must be set to print borderless.
	/// OK goes on, Cancel stops the printing; "Don't show this again" sets "Notify Borderless
	/// Photos", after which the message is not shown.
	/// </summary>
	public class BorderlessNotify : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.CheckBox dontShowAgain;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public BorderlessNotify()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.dontShowAgain = new System.Windows.Forms.CheckBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(16, 16);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(360, 64);
			this.message.TabIndex = 0;
			this.message.Text = "The photos are printed to the edges of the paper.  To print them without a border, choose borderless printing in the properties of your printer in the next window.  A printer without borderless printing leaves a small white edge.";
			// 
			// dontShowAgain
			// 
			this.dontShowAgain.Location = new System.Drawing.Point(16, 88);
			this.dontShowAgain.Name = "dontShowAgain";
			this.dontShowAgain.Size = new System.Drawing.Size(220, 20);
			this.dontShowAgain.TabIndex = 1;
			this.dontShowAgain.Text = "Don't show this message again";
			// 
			// ok
			// 
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(216, 120);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(300, 120);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// BorderlessNotify
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(392, 156);
			this.Controls.Add(this.message);
			this.Controls.Add(this.dontShowAgain);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BorderlessNotify";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Borderless Photos";
			this.ResumeLayout(false);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			if (dontShowAgain.Checked)
			{
				// Written only when the box is checked and OK is pressed; Cancel closes through
				// its DialogResult without saving the choice, even if the box is checked.
				Config.SetValue("Notify Borderless Photos", true);
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
