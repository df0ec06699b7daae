using System;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The busy window without a progress bar: a message, and below it a line of status
	/// ("Importing 3 of 10 items").
	/// </summary>
	public class BusyForm : BusyProgressForm
	{
		public BusyForm(string message) : base(message)
		{
			ShowStatusOnly();
		}

		public BusyForm(string message, Form parent) : base(message, parent)
		{
			ShowStatusOnly();
		}

		/// <summary>
		/// The line of status under the message.
		/// </summary>
		public string Status
		{
			get { return this.progressLabel.Text; }
			set
			{
				this.progressLabel.Text = value;
				Application.DoEvents();
			}
		}

		private void ShowStatusOnly()
		{
			DisplayProgress = false;
			this.CancelButton.Visible = false;
			this.progressLabel.Text = "";
			this.progressLabel.Width = this.progressBar.Right - this.progressLabel.Left;
			this.progressLabel.Visible = true;
		}
	}
}
