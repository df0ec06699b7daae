/*
 * Builds a plain-text report line by line in the constructor, shows it in a read-only box, and
 * lets the user copy it to the clipboard. The application details come first, inside a try block:
 * if one of them throws, the error is logged, the lines already added are kept and the remaining
 * application lines are skipped. The system lines from Environment and the primary screen are
 * always appended after that.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// What support asks about this copy of the program and this computer (Ctrl+I): the version,
	/// package and dealer, the system, and the program's folders, to read or copy.
	/// </summary>
	public class SupportInformation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox information;
		private System.Windows.Forms.Button copy;
		private System.Windows.Forms.Button close;

		public SupportInformation()
		{
			InitializeComponent();

			// Every line ends in \r\n because a Windows TextBox needs CR LF to break lines.
			StringBuilder text = new StringBuilder();
			try
			{
				text.Append("Product: " + App.Data.ProductName + "\r\n");
				text.Append("Version: " + App.Data.VersionString + "\r\n");
				text.Append("Package: " + App.Data.Package + "\r\n");
				text.Append("Dealer: " + App.Data.Brand.AccountName + " " + App.Data.Brand.CompanyName + "\r\n");
				text.Append("Photos: " + PhotoArchive.PhotoCount + "\r\n");
				text.Append("Support log: " + (Log.TracingEnabled ? "on" : "off") + "\r\n");
				text.Append("Data folder: " + App.Data.ApplicationDataDirectory + "\r\n");
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
			text.Append("Operating system: " + Environment.OSVersion + "\r\n");
			text.Append("Runtime: " + Environment.Version + "\r\n");
			text.Append("Processors: " + Environment.ProcessorCount + "\r\n");
			// WorkingSet is a byte count, so it goes through the same size formatter used for file
			// sizes.
			text.Append("Memory in use: " + StringUtil.FormatStorageSize(Environment.WorkingSet) + "\r\n");
			text.Append("Screen: " + Screen.PrimaryScreen.Bounds.Width + " x " + Screen.PrimaryScreen.Bounds.Height + "\r\n");
			information.Text = text.ToString();
		}

		private void InitializeComponent()
		{
			this.information = new System.Windows.Forms.TextBox();
			this.copy = new System.Windows.Forms.Button();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// information
			// 
			this.information.Location = new System.Drawing.Point(16, 16);
			this.information.Multiline = true;
			this.information.Name = "information";
			this.information.ReadOnly = true;
			this.information.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.information.Size = new System.Drawing.Size(400, 200);
			this.information.TabIndex = 0;
			// 
			// copy
			// 
			this.copy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.copy.Location = new System.Drawing.Point(256, 228);
			this.copy.Name = "copy";
			this.copy.Size = new System.Drawing.Size(75, 23);
			this.copy.TabIndex = 1;
			this.copy.Text = "Copy";
			this.copy.Click += new System.EventHandler(this.copy_Click);
			// 
			// close
			// 
			this.close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.close.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.close.Location = new System.Drawing.Point(340, 228);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(75, 23);
			this.close.TabIndex = 2;
			this.close.Text = "Close";
			// 
			// SupportInformation
			// 
			this.AcceptButton = this.close;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.close;
			this.ClientSize = new System.Drawing.Size(432, 264);
			this.Controls.Add(this.information);
			this.Controls.Add(this.copy);
			this.Controls.Add(this.close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SupportInformation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Support Information";
			this.ResumeLayout(false);
		}

		private void copy_Click(object sender, System.EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the program exits.
			Clipboard.SetDataObject(information.Text, true);
		}
	}
}
