/*
 * A fixed, topmost, centered window with no close box, filled by one bold, centered label saying
 * the program is saving and closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The small window shown while the program closes (MainForm_Closing shows it before the
	/// catalogue, cache and settings are saved); it goes with the program.
	/// </summary>
	public class ShutDown : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label messageLabel;

		public ShutDown()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Layout is suspended while the label is set up, docked to fill and added, then resumed
		/// without forcing an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.TabIndex = 0;
			this.messageLabel.Text = "Saving your photo information and closing Photo Finale...";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ShutDown
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 80);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ShutDown";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Photo Finale";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
