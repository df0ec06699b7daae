/*
 * A modeless progress window fed by static setters that may run on any thread. Each setter checks
 * InvokeRequired and, off the form's thread, posts the same call back with BeginInvoke and returns
 * at once, so the worker never waits for the UI. Cancel only sets DialogResult, and a close
 * message disposes the modeless window.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Normero.PhotoFinale
{
	/// <summary>
	/// A progress window for uploads: a message, a second message line, the file count, a
	/// progress bar and the thumbnail of the photo being sent. Its callers update it through the
	/// static setters, which may be called from a worker thread, and poll DialogResult for a
	/// Cancel.
	/// </summary>
	public class BusyProgressImageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Delegate types matching the static setters, so each setter can repost itself to the
		/// form's thread.
		/// </summary>
		private delegate void SetProgressHandler(BusyProgressImageForm form, float progress);
		private delegate void SetCountHandler(BusyProgressImageForm form, int number, int total);
		private delegate void SetImageHandler(BusyProgressImageForm form, Image image);
		private delegate void SetTextHandler(BusyProgressImageForm form, string text);

		private System.Windows.Forms.Label message;
		private System.Windows.Forms.Label message2;
		private System.Windows.Forms.Label count;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.PictureBox thumbnail;
		private System.Windows.Forms.Button cancel;

		public BusyProgressImageForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Progress from 0 to 1; more than 1 shows as 1.
		/// </summary>
		public static void SetProgress(BusyProgressImageForm form, float progress)
		{
			if (form.InvokeRequired)
			{
				// The call is queued and this returns; the clamping and the update happen later on
				// the UI thread.
				form.BeginInvoke(new SetProgressHandler(SetProgress), new object[] { form, progress });
				return;
			}
			if (progress > 1)
			{
				progress = 1;
			}
			if (progress < 0)
			{
				progress = 0;
			}
			// The bar keeps its default range of 0 to 100, so clamping first keeps Value in range;
			// 0.456 gives Value 45 by truncation, while the label, rounded by the percent format,
			// reads "46%".
			form.progressBar.Value = (int)(progress * 100);
			form.progressLabel.Text = progress.ToString("##0%");
		}

		public static void SetCount(BusyProgressImageForm form, int number, int total)
		{
			if (form.InvokeRequired)
			{
				form.BeginInvoke(new SetCountHandler(SetCount), new object[] { form, number, total });
				return;
			}
			form.count.Text = "Photo " + number + " of " + total;
		}

		public static void SetImage(BusyProgressImageForm form, Image image)
		{
			if (form.InvokeRequired)
			{
				form.BeginInvoke(new SetImageHandler(SetImage), new object[] { form, image });
				return;
			}
			// The thumbnail shows the caller's image as it is, scaled by Zoom to fit the 96 by 96
			// box.
			form.thumbnail.Image = image;
		}

		public static void SetMessage(BusyProgressImageForm form, string text)
		{
			if (form.InvokeRequired)
			{
				form.BeginInvoke(new SetTextHandler(SetMessage), new object[] { form, text });
				return;
			}
			form.message.Text = text;
		}

		public static void SetMessage2(BusyProgressImageForm form, string text)
		{
			if (form.InvokeRequired)
			{
				form.BeginInvoke(new SetTextHandler(SetMessage2), new object[] { form, text });
				return;
			}
			form.message2.Text = text;
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			// The form is shown modeless; its owner sees the Cancel through DialogResult.
			DialogResult = DialogResult.Cancel;
		}

		protected override void WndProc(ref Message m)
		{
			// The base handles the message first; the IsDisposed check keeps a second close from
			// disposing twice, and a modal form is left to ShowDialog.
			base.WndProc(ref m);
			// A close (WM_CLOSE) may be ignored while a modal dialog is active: the window goes all the same.
			if (m.Msg == 0x0010 && !Modal && !IsDisposed)
			{
				Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.thumbnail = new System.Windows.Forms.PictureBox();
			this.message = new System.Windows.Forms.Label();
			this.message2 = new System.Windows.Forms.Label();
			this.count = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.progressLabel = new System.Windows.Forms.Label();
			this.cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.thumbnail)).BeginInit();
			this.SuspendLayout();
			// 
			// thumbnail
			// 
			this.thumbnail.BackColor = System.Drawing.Color.White;
			this.thumbnail.Location = new System.Drawing.Point(12, 12);
			this.thumbnail.Name = "thumbnail";
			this.thumbnail.Size = new System.Drawing.Size(96, 96);
			this.thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.thumbnail.TabIndex = 0;
			this.thumbnail.TabStop = false;
			// 
			// message
			// 
			this.message.BackColor = System.Drawing.Color.Transparent;
			this.message.Location = new System.Drawing.Point(120, 12);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(340, 18);
			this.message.TabIndex = 1;
			this.message.Text = "Please wait...";
			// 
			// message2
			// 
			this.message2.BackColor = System.Drawing.Color.Transparent;
			this.message2.Location = new System.Drawing.Point(120, 32);
			this.message2.Name = "message2";
			this.message2.Size = new System.Drawing.Size(340, 18);
			this.message2.TabIndex = 2;
			// 
			// count
			// 
			this.count.BackColor = System.Drawing.Color.Transparent;
			this.count.Location = new System.Drawing.Point(120, 52);
			this.count.Name = "count";
			this.count.Size = new System.Drawing.Size(340, 18);
			this.count.TabIndex = 3;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(120, 74);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(290, 12);
			this.progressBar.TabIndex = 4;
			// 
			// progressLabel
			// 
			this.progressLabel.BackColor = System.Drawing.Color.Transparent;
			this.progressLabel.Location = new System.Drawing.Point(416, 72);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(44, 18);
			this.progressLabel.TabIndex = 5;
			this.progressLabel.Text = "0%";
			// 
			// cancel
			// 
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(372, 94);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(88, 22);
			this.cancel.TabIndex = 6;
			this.cancel.Text = "&Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// BusyProgressImageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(472, 124);
			this.Controls.Add(this.thumbnail);
			this.Controls.Add(this.message);
			this.Controls.Add(this.message2);
			this.Controls.Add(this.count);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.progressLabel);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BusyProgressImageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Working";
			((System.ComponentModel.ISupportInitialize)(this.thumbnail)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
