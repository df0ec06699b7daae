/*
 * Shows a fixed-size wait window with a message, an optional percentage bar and a Cancel button.
 * Setting Message or Progress calls Application.DoEvents, so the window repaints while long work
 * runs on the calling thread. DialogResult starts as OK. Cancel changes it to Abort before
 * closing, so callers can tell a cancel apart from any other close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Base
{
	public class BusyProgressForm : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.Button CancelButton;
		protected System.Windows.Forms.Label message;
		protected System.Windows.Forms.Label progressLabel;
		protected System.Windows.Forms.ProgressBar progressBar;
			
		public BusyProgressForm (string message, System.Windows.Forms.Form parent)
		{
			Initialize();

			Message = message;

			if (parent!=null)
			{
				StartPosition = FormStartPosition.Manual;

				// Centres the form over the parent using the size set by ResetSize. For example, a
				// parent at Left 100 and 1000 wide with a form 567 wide gives Left 100 + 433/2 =
				// 316.
				Top = parent.Top + (parent.Height-Height)/2;
				Left = parent.Left + (parent.Width-Width)/2;
			}
		}
		
		public BusyProgressForm (string message)
		{
			Initialize();

			Message = message;
		}

		protected void Initialize()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			

			Progress = 0;

			ResetSize();

			// Set after InitializeComponent, so any close other than through Cancel reports OK.
			this.DialogResult = DialogResult.OK;
		}

		public bool LeftAlign
		{
			set 
			{
				if (value)
				{
					this.message.TextAlign = ContentAlignment.MiddleLeft;
					// Left alignment moves the label to the progress bar's left edge (84), and
					// centred mode puts it back at 80.
					this.message.Left = this.progressBar.Left;
				}
				else
				{
					this.message.TextAlign = ContentAlignment.MiddleCenter;
					this.message.Left = 80;
				}
			}
		}

		public string Message
		{
			get { return this.message.Text; }
			set 
			{
				this.message.Text = value;
				Application.DoEvents();
			}
		}

		public float Progress
		{
			set 
			{ 
				// Expects a fraction, where 0.42 shows "42%" and a bar value of 42. Values above 1
				// are clamped. Values below 0 are passed on to ProgressBar.Value, whose default
				// range is 0 to 100.
				if (value>1) value = 1;
				this.progressLabel.Text = value.ToString("##0%");
				// The cast truncates, so 0.429 sets the bar to 42 while the label rounds the text
				// to "43%".
				this.progressBar.Value = (int)(value*100);
				Application.DoEvents();
			}
		}

		public bool DisplayProgress
		{
			set 
			{ 
				if (value == false)
				{
					this.progressLabel.Visible = value;
					this.progressBar.Visible = value;
				}				
				else
				{
					this.progressLabel.Visible = true;
					this.progressBar.Visible = true;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);
			// A close (WM_CLOSE) may be ignored while a modal dialog is active: the window goes all the same.
			if (m.Msg == 0x0010 && !Modal && !IsDisposed)
			{
				Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BusyProgressForm));
			this.message = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.progressLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// message
			// 
			this.message.BackColor = System.Drawing.Color.Transparent;
			this.message.Location = new System.Drawing.Point(75, 12);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(468, 18);
			this.message.TabIndex = 1;
			this.message.Text = "Please wait...";
			this.message.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(51, 51);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// progressLabel
			// 
			this.progressLabel.BackColor = System.Drawing.Color.Transparent;
			this.progressLabel.Location = new System.Drawing.Point(139, 43);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(329, 18);
			this.progressLabel.TabIndex = 3;
			this.progressLabel.Text = "0%";
			this.progressLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelButton.Location = new System.Drawing.Point(257, 65);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(88, 22);
			this.CancelButton.TabIndex = 4;
			this.CancelButton.Text = "&Cancel";
			this.CancelButton.Click += new System.EventHandler(this.cancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(84, 30);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(452, 10);
			this.progressBar.TabIndex = 5;
			// 
			// BusyProgressForm
			// 
			this.AcceptButton = this.CancelButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(561, 90);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.progressLabel);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.message);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BusyProgressForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Working";
			this.Load += new System.EventHandler(this.ProgressDialog_Load);
			this.Activated += new System.EventHandler(this.ProgressDialog_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// Abort replaces the OK default so callers can detect a user cancel.
			this.DialogResult = DialogResult.Abort;
			Close();
		}

		/// <summary>
		/// Runs on Load and on every Activated, so the window goes back to the normal state and
		/// 567x120 each time it gains focus.
		/// </summary>
		private void ResetSize()
		{
			WindowState = FormWindowState.Normal;
			Size = new System.Drawing.Size(567, 120);
		}

		private void ProgressDialog_Activated(object sender, System.EventArgs e)
		{
			ResetSize();
		}

		private void ProgressDialog_Load(object sender, System.EventArgs e)
		{
			ResetSize();
		}
	}
}
