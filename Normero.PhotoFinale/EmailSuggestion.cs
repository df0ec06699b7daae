/*
 * Collects a sender address and suggestion text, validates both, and sends them with product,
 * version, package and dealer details through NormeroMailMessage. On any send failure the error is
 * logged, a message is shown, and the dialog stays open so the typed text is kept. Only a
 * successful send closes it with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Help > Make a Suggestion: the user's suggestion is sent, with the program's version, to the
	/// makers through the mail service, from the address the user gives ("My EMail Address").
	/// </summary>
	public class EmailSuggestion : System.Windows.Forms.Form
	{
		public const string SuggestionAddress = "suggestions@normero.com";

		private System.Windows.Forms.Label fromLabel;
		private System.Windows.Forms.TextBox from;
		private System.Windows.Forms.Label suggestionLabel;
		private System.Windows.Forms.TextBox suggestion;
		private System.Windows.Forms.Button send;
		private System.Windows.Forms.Button cancel;

		public EmailSuggestion()
		{
			InitializeComponent();
			// The cast needs a stored string; a null value just leaves the box empty.
			from.Text = (string)Config.GetValue("My EMail Address");
		}

		private void InitializeComponent()
		{
			this.fromLabel = new System.Windows.Forms.Label();
			this.from = new System.Windows.Forms.TextBox();
			this.suggestionLabel = new System.Windows.Forms.Label();
			this.suggestion = new System.Windows.Forms.TextBox();
			this.send = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// fromLabel
			// 
			this.fromLabel.Location = new System.Drawing.Point(16, 16);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new System.Drawing.Size(200, 16);
			this.fromLabel.TabIndex = 0;
			this.fromLabel.Text = "Your e-mail address:";
			// 
			// from
			// 
			this.from.Location = new System.Drawing.Point(16, 34);
			this.from.MaxLength = 200;
			this.from.Name = "from";
			this.from.Size = new System.Drawing.Size(380, 20);
			this.from.TabIndex = 1;
			// 
			// suggestionLabel
			// 
			this.suggestionLabel.Location = new System.Drawing.Point(16, 64);
			this.suggestionLabel.Name = "suggestionLabel";
			this.suggestionLabel.Size = new System.Drawing.Size(380, 16);
			this.suggestionLabel.TabIndex = 2;
			this.suggestionLabel.Text = "Your suggestion to make Photo Finale better:";
			// 
			// suggestion
			// 
			this.suggestion.AcceptsReturn = true;
			this.suggestion.Location = new System.Drawing.Point(16, 82);
			this.suggestion.MaxLength = 5000;
			this.suggestion.Multiline = true;
			this.suggestion.Name = "suggestion";
			this.suggestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.suggestion.Size = new System.Drawing.Size(380, 140);
			this.suggestion.TabIndex = 3;
			// 
			// send
			// 
			this.send.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.send.Location = new System.Drawing.Point(240, 234);
			this.send.Name = "send";
			this.send.Size = new System.Drawing.Size(75, 23);
			this.send.TabIndex = 4;
			this.send.Text = "Send";
			this.send.Click += new System.EventHandler(this.send_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(322, 234);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 5;
			this.cancel.Text = "Cancel";
			// 
			// EmailSuggestion
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(412, 270);
			this.Controls.Add(this.fromLabel);
			this.Controls.Add(this.from);
			this.Controls.Add(this.suggestionLabel);
			this.Controls.Add(this.suggestion);
			this.Controls.Add(this.send);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailSuggestion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Make a Suggestion";
			this.ResumeLayout(false);
		}

		private void send_Click(object sender, System.EventArgs e)
		{
			// The trimmed text is used both for validation and as the From value, so surrounding
			// spaces never reach the message.
			string address = from.Text.Trim();
			if (!CheckValid.EMail(address))
			{
				MessageBox.Show(this, "Please enter a valid e-mail address.", Application.ProductName);
				return;
			}
			// Text that is only whitespace counts as empty; the body itself is sent untrimmed.
			if (suggestion.Text.Trim() == "")
			{
				MessageBox.Show(this, "Please enter your suggestion.", Application.ProductName);
				return;
			}

			try
			{
				NormeroMailMessage message = new NormeroMailMessage();
				message.From = address;
				message.To = new List<string>(new string[] { SuggestionAddress });
				message.Subject = "Suggestion for " + App.Data.ProductName + " " + App.Data.VersionString;
				// Example body: the user's text, a blank line, a dashed separator, then one line
				// such as product, version, package and dealer account name.
				message.Body = suggestion.Text + "\r\n\r\n---------------------------------------------------\r\n" +
					App.Data.ProductName + " " + App.Data.VersionString + ", Package: " + App.Data.Package + ", Dealer: " + App.Data.Brand.AccountName + "\r\n";
				message.Send();
			}
			catch (WebException ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "There was a problem connecting to the Internet.  The suggestion could not be sent.", Application.ProductName);
				return;
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
				MessageBox.Show(this, "The suggestion could not be sent.\r\n\r\n" + ex.Message, Application.ProductName);
				return;
			}

			// Reached only when Send returned without throwing.
			MessageBox.Show(this, "Thank you for your suggestion.", Application.ProductName);
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
