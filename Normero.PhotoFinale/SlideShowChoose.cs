/*
 * Preselects the slide show type from the stored setting. On OK it writes the chosen type and the
 * remember flag back to Config. Cancel closes with DialogResult.Cancel and writes nothing. The
 * remember box always starts unchecked, so OK without ticking it stores false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Asks which slide show to run: the 3D one with its transitions ("Slideshow Use DirectX") or
	/// the classic one. OK keeps the choice; with "Remember my choice" ("Remember Slideshow
	/// Option") it is not asked again. Cancel runs no slide show.
	/// </summary>
	public class SlideShowChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label message;
		private System.Windows.Forms.RadioButton directX;
		private System.Windows.Forms.RadioButton classic;
		private System.Windows.Forms.CheckBox remember;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public SlideShowChoose()
		{
			InitializeComponent();

			// The cast assumes the setting holds a boolean; exactly one of the two radio buttons
			// ends up checked.
			bool useDirectX = (bool)Config.GetValue("Slideshow Use DirectX");
			directX.Checked = useDirectX;
			classic.Checked = !useDirectX;
		}

		private void InitializeComponent()
		{
			this.message = new System.Windows.Forms.Label();
			this.directX = new System.Windows.Forms.RadioButton();
			this.classic = new System.Windows.Forms.RadioButton();
			this.remember = new System.Windows.Forms.CheckBox();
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
			this.message.Text = "Which slide show do you want to see?";
			// 
			// directX
			// 
			this.directX.Location = new System.Drawing.Point(24, 44);
			this.directX.Name = "directX";
			this.directX.Size = new System.Drawing.Size(330, 20);
			this.directX.TabIndex = 1;
			this.directX.Text = "3D slide show with transitions and Ken Burns effect";
			// 
			// classic
			// 
			this.classic.Location = new System.Drawing.Point(24, 68);
			this.classic.Name = "classic";
			this.classic.Size = new System.Drawing.Size(330, 20);
			this.classic.TabIndex = 2;
			this.classic.Text = "Classic slide show";
			// 
			// remember
			// 
			this.remember.Location = new System.Drawing.Point(16, 100);
			this.remember.Name = "remember";
			this.remember.Size = new System.Drawing.Size(200, 20);
			this.remember.TabIndex = 3;
			this.remember.Text = "Remember my choice";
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
			// SlideShowChoose
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(376, 168);
			this.Controls.Add(this.message);
			this.Controls.Add(this.directX);
			this.Controls.Add(this.classic);
			this.Controls.Add(this.remember);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SlideShowChoose";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Slide Show";
			this.ResumeLayout(false);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Both settings are saved before DialogResult is set, so the caller can read them as
			// soon as ShowDialog returns OK.
			Config.SetValue("Slideshow Use DirectX", directX.Checked);
			Config.SetValue("Remember Slideshow Option", remember.Checked);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
