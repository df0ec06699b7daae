/*
 * Shows a fixed dialog with an upgrade message and three buttons, and records which link the user
 * picked. The constructor stores the two links, and each button handler sets the dialog result.
 * Callers read Url after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	public class UpgradeNotify: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button upgradeNow;
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.Button dontUpgrade;
		private System.Windows.Forms.Button learnMore;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Stays at its prior value, null if never set, unless Upgrade Now or Learn More was
		/// clicked.
		/// </summary>
		public string Url;
		/// <summary>
		/// Set by the Upgrade agent adapter with the url to go when the Upgrade Now button is pushed
		/// </summary>
		private string _upgradeUrl;
		/// <summary>
		/// Set by the Upgrade agent adapter to the url that will show up in the browser if the
		/// operator pushes the Learn More button
		/// </summary>
		private string _learnMoreUrl;

		/// <summary>
		/// upgradeDescription replaces the designer's default label text.
		/// </summary>
		public UpgradeNotify(string upgradeDescription, string upgradeUrl, string learnMoreUrl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// show the information to display to the user
			message.Text = upgradeDescription;
			_upgradeUrl = upgradeUrl;
			_learnMoreUrl = learnMoreUrl;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeNotify));
			this.upgradeNow = new System.Windows.Forms.Button();
			this.message = new System.Windows.Forms.Label();
			this.dontUpgrade = new System.Windows.Forms.Button();
			this.learnMore = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// upgradeNow
			// 
			this.upgradeNow.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.upgradeNow.BackColor = System.Drawing.SystemColors.Control;
			this.upgradeNow.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.upgradeNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.upgradeNow.Location = new System.Drawing.Point(53, 188);
			this.upgradeNow.Name = "upgradeNow";
			this.upgradeNow.Size = new System.Drawing.Size(89, 26);
			this.upgradeNow.TabIndex = 3;
			this.upgradeNow.Text = "Upgrade Now...";
			this.upgradeNow.UseVisualStyleBackColor = false;
			this.upgradeNow.Click += new System.EventHandler(this.upgradeNow_Click);
			// 
			// message
			// 
			this.message.BackColor = System.Drawing.Color.Transparent;
			this.message.Location = new System.Drawing.Point(17, 101);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(362, 81);
			this.message.TabIndex = 6;
			this.message.Text = "Features marked with a star (*) are available in a Photo Finale upgrade.";
			// 
			// dontUpgrade
			// 
			this.dontUpgrade.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.dontUpgrade.BackColor = System.Drawing.SystemColors.Control;
			this.dontUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dontUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.dontUpgrade.Location = new System.Drawing.Point(248, 188);
			this.dontUpgrade.Name = "dontUpgrade";
			this.dontUpgrade.Size = new System.Drawing.Size(89, 26);
			this.dontUpgrade.TabIndex = 3;
			this.dontUpgrade.Text = "Close";
			this.dontUpgrade.UseVisualStyleBackColor = false;
			this.dontUpgrade.Click += new System.EventHandler(this.dontUpgrade_Click);
			// 
			// learnMore
			// 
			this.learnMore.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.learnMore.BackColor = System.Drawing.SystemColors.Control;
			this.learnMore.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.learnMore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.learnMore.Location = new System.Drawing.Point(151, 188);
			this.learnMore.Name = "learnMore";
			this.learnMore.Size = new System.Drawing.Size(88, 26);
			this.learnMore.TabIndex = 3;
			this.learnMore.Text = "Learn More...";
			this.learnMore.UseVisualStyleBackColor = false;
			this.learnMore.Click += new System.EventHandler(this.learnMore_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(75, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 80);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 17;
			this.pictureBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(391, 86);
			this.panel1.TabIndex = 18;
			// 
			// UpgradeNotify
			// 
			this.AcceptButton = this.learnMore;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.dontUpgrade;
			this.ClientSize = new System.Drawing.Size(391, 224);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.upgradeNow);
			this.Controls.Add(this.message);
			this.Controls.Add(this.dontUpgrade);
			this.Controls.Add(this.learnMore);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpgradeNotify";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Photo Finale Upgrade";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void upgradeNow_Click(object sender, System.EventArgs e)
		{
			Url = _upgradeUrl;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void learnMore_Click(object sender, System.EventArgs e)
		{
			Url = _learnMoreUrl;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void dontUpgrade_Click(object sender, System.EventArgs e)
		{
			// The button's designer DialogResult is OK, but this handler runs after that value is
			// applied, so Close and Escape end as Cancel.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
	}
}
