/*
 * The check box starts from the stored setting and is written back only in OK_Click, so the two
 * match whenever the dialog closes through OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Tells that a feature given no selection works on the first 100 photos shown only. "Don't
	/// show this again" is kept in the setting "Dont Show Photo Count Warning".
	/// </summary>
	public class PhotoCountNotify : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.CheckBox dontShowAgain;
		private System.Windows.Forms.Button OK;

		public PhotoCountNotify(string featureName)
		{
			InitializeComponent();

			message.Text = featureName + " works on up to 100 photos at a time, so it will use the first 100 photos shown. To use other photos, select them first.";
			// The unboxing cast requires the stored value to be a bool; any other type throws
			// InvalidCastException.
			dontShowAgain.Checked = (bool)Config.GetValue("Dont Show Photo Count Warning");
		}

		/// <summary>
		/// OK is both AcceptButton and CancelButton and the form has no control box, so Enter and
		/// Escape also end here and save the box.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			Config.SetValue("Dont Show Photo Count Warning", dontShowAgain.Checked);

			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.dontShowAgain = new System.Windows.Forms.CheckBox();
			this.OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(12, 12);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(410, 44);
			this.message.TabIndex = 0;
			// 
			// dontShowAgain
			// 
			this.dontShowAgain.Location = new System.Drawing.Point(14, 66);
			this.dontShowAgain.Name = "dontShowAgain";
			this.dontShowAgain.Size = new System.Drawing.Size(161, 21);
			this.dontShowAgain.TabIndex = 1;
			this.dontShowAgain.Text = "Don't show this again";
			// 
			// OK
			// 
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(346, 64);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(76, 24);
			this.OK.TabIndex = 2;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// PhotoCountNotify
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.OK;
			this.ClientSize = new System.Drawing.Size(435, 98);
			this.ControlBox = false;
			this.Controls.Add(this.message);
			this.Controls.Add(this.dontShowAgain);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PhotoCountNotify";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Photo Finale Tip";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
