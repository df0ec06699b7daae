/*
 * Loads the photo's current date taken into two pickers, one showing the day and one the time of
 * day. On OK it joins them back into a single DateTime on the command and flags the command as
 * filled in by the user. Cancel closes without touching the command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Dialog that edits the date and time a photo was taken. The new date goes into the command
	/// for the caller to apply; this form does not write it to the file.
	/// </summary>
	public class SetDateTaken : System.Windows.Forms.Form
	{
		#region Initialize Form and Constructor

		private System.Windows.Forms.DateTimePicker date;
		private System.Windows.Forms.DateTimePicker time;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button ok;
		private AppData _appData;
		private SetDateTakenCommand _command;

		public SetDateTaken(AppData appData, SetDateTakenCommand command)
		{
			InitializeComponent();
			_appData = appData;
			_command = command;
			// Starts at the current date taken of the file the command names.
			PhotoInfo photoInfo = new PhotoInfo(command.FileInfo.FullName);
			DateTime dateTaken = photoInfo.DateTaken;
			// DateTimePicker throws if Value is below its MinDate, so a missing or very early date
			// falls back to the current time.
			if (dateTaken < date.MinDate)
			{
				dateTaken = DateTime.Now;
			}
			// Both pickers get the full value, and each one displays only its own part.
			date.Value = dateTaken;
			time.Value = dateTaken;
		}

		private void InitializeComponent()
		{
			this.cancel = new System.Windows.Forms.Button();
			this.date = new System.Windows.Forms.DateTimePicker();
			this.time = new System.Windows.Forms.DateTimePicker();
			this.dateLabel = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(179, 82);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(66, 22);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "Cancel";
			// 
			// date
			// 
			this.date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.date.Location = new System.Drawing.Point(12, 30);
			this.date.Name = "date";
			this.date.Size = new System.Drawing.Size(120, 20);
			this.date.TabIndex = 1;
			// 
			// time
			// 
			this.time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.time.Location = new System.Drawing.Point(142, 30);
			this.time.Name = "time";
			this.time.ShowUpDown = true;
			this.time.Size = new System.Drawing.Size(102, 20);
			this.time.TabIndex = 2;
			// 
			// dateLabel
			// 
			this.dateLabel.Location = new System.Drawing.Point(12, 12);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.Size = new System.Drawing.Size(120, 18);
			this.dateLabel.TabIndex = 0;
			this.dateLabel.Text = "Date taken:";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.BackColor = System.Drawing.SystemColors.Control;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(102, 82);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(66, 22);
			this.ok.TabIndex = 3;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// SetDateTaken
			// 
			this.AcceptButton = this.ok;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(259, 115);
			this.Controls.Add(this.date);
			this.Controls.Add(this.time);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.ok);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetDateTaken";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Date Taken";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The day from the date box and the time of day from the time box.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			_command.UserInitialized = true;
			// Date drops the time part of the date box, so the sum is that day at the hour, minute
			// and second of the time box; the date part of the time box is ignored.
			_command.DateTime = date.Value.Date + time.Value.TimeOfDay;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
