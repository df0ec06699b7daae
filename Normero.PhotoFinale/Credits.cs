/*
 * Defines a fixed, read-only About-style dialog: the credits text is set once in
 * InitializeComponent, and the single OK button both accepts and cancels, so every way of closing
 * it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The credits and copyrights of Photo Finale and of the components it is built with.
	/// </summary>
	public class Credits : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox creditsText;
		private System.Windows.Forms.Button ok;

		public Credits()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.creditsText = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// creditsText
			// 
			this.creditsText.Location = new System.Drawing.Point(16, 16);
			this.creditsText.Multiline = true;
			this.creditsText.Name = "creditsText";
			this.creditsText.ReadOnly = true;
			this.creditsText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.creditsText.Size = new System.Drawing.Size(360, 200);
			this.creditsText.TabIndex = 0;
			this.creditsText.TabStop = false;
			this.creditsText.Text = "Photo Finale\r\nCopyright © 2002-2006 Normero, Ltd.  All rights reserved.\r\n\r\n" +
				"Photo Finale is built with these components, which are the copyright of their makers:\r\n\r\n" +
				"PolyImagePro imaging components\r\n" +
				"DVD Writer Pro disc writing components\r\n" +
				"Actipro Wizard\r\n" +
				"Atalasoft TWAIN scanning\r\n" +
				"JPEG software of the Independent JPEG Group\r\n";
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(300, 228);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 1;
			this.ok.Text = "OK";
			// 
			// Credits
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.ok;
			this.ClientSize = new System.Drawing.Size(392, 264);
			this.Controls.Add(this.creditsText);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Credits";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Credits and Copyrights";
			this.ResumeLayout(false);
		}
	}
}
