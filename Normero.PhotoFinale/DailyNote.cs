/*
 * Shows a dialog for one date's note, prefilled with the existing text; Note reads the text box
 * directly after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Edits the note of one day of the calendar; after OK, Note holds the text (empty for no note).
	/// </summary>
	public class DailyNote : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.TextBox note;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;

		public DailyNote(DateTime date, string note)
		{
			InitializeComponent();

			dateLabel.Text = "Note for " + date.ToLongDateString() + ":";
			// A null note becomes an empty box, so Note never returns null.
			this.note.Text = note == null ? "" : note;
		}

		public string Note
		{
			// Returns whatever was typed even after Cancel, so the caller must check DialogResult
			// first.
			get { return note.Text; }
		}

		private void InitializeComponent()
		{
			this.dateLabel = new System.Windows.Forms.Label();
			this.note = new System.Windows.Forms.TextBox();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dateLabel
			// 
			this.dateLabel.Location = new System.Drawing.Point(16, 16);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.Size = new System.Drawing.Size(320, 16);
			this.dateLabel.TabIndex = 0;
			// 
			// note
			// 
			this.note.AcceptsReturn = true;
			this.note.Location = new System.Drawing.Point(16, 36);
			this.note.MaxLength = 2000;
			this.note.Multiline = true;
			this.note.Name = "note";
			this.note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.note.Size = new System.Drawing.Size(320, 100);
			this.note.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok.Location = new System.Drawing.Point(180, 148);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(262, 148);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// DailyNote
			// 
			this.CancelButton = this.cancel;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(352, 184);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.note);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DailyNote";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Daily Note";
			this.ResumeLayout(false);
		}
	}
}
