/*
 * Builds a message from the photo count and the folder name. The caller reads the answer from
 * DialogResult: OK means order prints, and Cancel comes from Not Now or Escape.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Shown once the photos of a CD are in the library: tells how many there are and where, and
	/// offers to order prints of them. OK means order prints.
	/// </summary>
	public class ViewCDPhotosPrompt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.Button orderPrints;
		private System.Windows.Forms.Button notNow;

		public ViewCDPhotosPrompt(int photoCount, string folderName)
		{
			InitializeComponent();

			// For example, 3 and "Holiday" give "3 photos from the CD (Holiday) are now shown in
			// the library." Only a count of exactly 1 uses the singular.
			message.Text = photoCount + (photoCount == 1 ? " photo" : " photos") + " from the CD (" + folderName + ") are now shown in the library.\n\nWould you like to order prints of them?";
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.orderPrints = new System.Windows.Forms.Button();
			this.notNow = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(12, 12);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(360, 60);
			this.message.TabIndex = 0;
			// 
			// orderPrints
			// 
			this.orderPrints.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.orderPrints.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.orderPrints.Location = new System.Drawing.Point(192, 82);
			this.orderPrints.Name = "orderPrints";
			this.orderPrints.Size = new System.Drawing.Size(90, 24);
			this.orderPrints.TabIndex = 1;
			this.orderPrints.Text = "Order Prints...";
			// 
			// notNow
			// 
			this.notNow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.notNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.notNow.Location = new System.Drawing.Point(288, 82);
			this.notNow.Name = "notNow";
			this.notNow.Size = new System.Drawing.Size(84, 24);
			this.notNow.TabIndex = 2;
			this.notNow.Text = "Not Now";
			// 
			// ViewCDPhotosPrompt
			// 
			this.AcceptButton = this.orderPrints;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.notNow;
			this.ClientSize = new System.Drawing.Size(384, 116);
			this.Controls.Add(this.message);
			this.Controls.Add(this.orderPrints);
			this.Controls.Add(this.notNow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewCDPhotosPrompt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photos on CD";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
