/*
 * A modal dialog that marks an album as shared and e-mails people about it. Recipients come either
 * from the address book, through to_Click, or from text typed into the box. The _watchTextChange
 * flag and the TextChanged handler decide which of these ParseRecipients uses. On OK the addresses
 * are parsed, the album is saved as shared, the mail is sent and the typed text is stored in
 * Config for next time. Errors are logged and shown, and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Normero;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale {
	/// <summary>
	/// Share a photo album
	/// </summary>
	public class Share : System.Windows.Forms.Form {
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.TextBox message;
		private System.Windows.Forms.TextBox recipients;
		private System.Windows.Forms.Button to;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label captionLabel;
		private System.Windows.Forms.Button ok1;
		private System.Windows.Forms.Button cancelButton;

		private Normero.Storage.Album _album;
		private bool _watchTextChange = true;
		/// <summary>
		/// Null means the text box must be parsed on OK; non-null means the list is ready to send.
		/// </summary>
		private List<string> _recipientAddresses = null;
		private List<string> _recipientNames = null;

		public Share( Normero.Storage.Album album) {
			InitializeComponent();
			_album = album;
			string caption = "Share the album '"
				+_album.Name + "', and send an e-mail message about it";
			this.captionLabel.Text = caption;
			// Prefills the box with the text saved by the last successful send. When this changes
			// the text, it raises TextChanged, which enables OK.
			this.recipients.Text = ( string)Config.GetValue( "Last EMail Recipient List");
		}		

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Share));
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.message = new System.Windows.Forms.TextBox();
			this.recipients = new System.Windows.Forms.TextBox();
			this.to = new System.Windows.Forms.Button();
			this.messageLabel = new System.Windows.Forms.Label();
			this.captionLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.ok1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(198, 86);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(367, 18);
			this.label5.TabIndex = 1;
			this.label5.Text = "Send e-mail about this album to:";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = (System.Drawing.Image)(resources.GetObject("pictureBox4.Image"));
			this.pictureBox4.Location = new System.Drawing.Point(27, 79);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(128, 128);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 25;
			this.pictureBox4.TabStop = false;
			// 
			// message
			// 
			this.message.Location = new System.Drawing.Point(198, 174);
			this.message.MaxLength = 2000;
			this.message.Multiline = true;
			this.message.Name = "message";
			this.message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.message.Size = new System.Drawing.Size(411, 162);
			this.message.TabIndex = 5;
			this.message.Text = "";
			// 
			// recipients
			// 
			this.recipients.Location = new System.Drawing.Point(243, 111);
			this.recipients.MaxLength = 5000;
			this.recipients.Name = "recipients";
			this.recipients.Size = new System.Drawing.Size(367, 21);
			this.recipients.TabIndex = 3;
			this.recipients.Text = "";
			this.recipients.TextChanged += new System.EventHandler( this.recipients_TextChanged);
			// 
			// to
			// 
			this.to.BackColor = System.Drawing.SystemColors.Control;
			this.to.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.to.Location = new System.Drawing.Point(201, 112);
			this.to.Name = "to";
			this.to.Size = new System.Drawing.Size(35, 22);
			this.to.TabIndex = 2;
			this.to.Text = "To:";
			this.to.Click += new System.EventHandler(this.to_Click);
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(198, 154);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(191, 20);
			this.messageLabel.TabIndex = 4;
			this.messageLabel.Text = "Message:";
			// 
			// captionLabel
			// 
			this.captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.captionLabel.Location = new System.Drawing.Point(15, 27);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new System.Drawing.Size(591, 35);
			this.captionLabel.TabIndex = 0;
			this.captionLabel.Text = "Share this album, and send an e-mail message so others can view";
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.cancelButton.Location = new System.Drawing.Point(523, 352);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(85, 24);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ok1
			// 
			this.ok1.BackColor = System.Drawing.SystemColors.Control;
			this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ok1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ok1.Location = new System.Drawing.Point(427, 352);
			this.ok1.Name = "ok1";
			this.ok1.Size = new System.Drawing.Size(85, 24);
			this.ok1.TabIndex = 6;
			this.ok1.Text = "OK";
			this.ok1.Click += new System.EventHandler(this.ok1_Click);
			// 
			// Share
			// 
			this.AcceptButton = this.ok1;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(636, 391);
			this.ControlBox = false;
			this.Controls.Add(this.ok1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.message);
			this.Controls.Add(this.recipients);
			this.Controls.Add(this.to);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.captionLabel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Share";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Share Album";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// If the address book is cancelled or nothing is picked, the previous list and text stay.
		/// Otherwise two picks give the text "a@x; b@y; ", ending in a separator.
		/// </summary>
		private void to_Click(object sender, System.EventArgs e) {
			AddressBookForm abf = new AddressBookForm( App.Data.AddressBookFile);
			DialogResult dr = abf.ShowDialog( this);
			if ( dr == DialogResult.Cancel) return;
			if ( abf.RecipientAddresses.Count == 0) return;
			_recipientNames = abf.RecipientNames;
			_recipientAddresses = abf.RecipientAddresses;
			if ( _recipientAddresses.Count > 0) {
				string s = "";
				foreach( string x in _recipientAddresses) {
					s += x + "; ";
				}
				// Suppress the TextChanged handler so this assignment does not discard the
				// addresses just picked from the address book.
				_watchTextChange = false;
				this.recipients.Text = s;
				_watchTextChange = true;
			}
		}

		private void recipients_TextChanged(object sender, System.EventArgs e) {
			// Any typed edit drops the address-book list, so ParseRecipients re-reads the text box
			// instead.
			if ( _watchTextChange) {
				_recipientAddresses = null;
				_recipientNames = null;
			}
			// OK is enabled only while the box holds some text.
			if ( this.recipients.Text != "") ok1.Enabled = true;
			else ok1.Enabled = false;
			return;
		}

		private bool ParseRecipients() {
			try {
				// A list picked from the address book is used as is, without splitting or
				// validation.
				if ( _recipientAddresses != null) return true;
                if (this.recipients.Text == "")
                {
                    MessageBox.Show( "Please check that the e-mail address is valid.", Application.ProductName);
                    return false;
                }
                // Both ends are trimmed of separators and spaces first, so a trailing "; " adds no
                // empty entry. For example, "a@x; b@y; " becomes "a@x; b@y", which splits into
                // "a@x" and " b@y"; the loop then trims the space.
                char[] seperators = { ',', ';' };
                char[] trimchars = { ',', ';', ' ' };
				string text = this.recipients.Text.Trim( trimchars);
				_recipientAddresses = new List<string>( text.Split( seperators));
				for( int i = 0; i < _recipientAddresses.Count; ++i) {
					_recipientAddresses[i] = _recipientAddresses[i].Trim();
					// Each entry is trimmed and stripped of characters StringUtil treats as
					// invalid before the e-mail check. The cleaned values replace the entries in
					// the list.
					_recipientAddresses[i] = StringUtil.RemoveInvalidFilenameCharacters( _recipientAddresses[i]);
					if ( !CheckValid.EMail( _recipientAddresses[i])) {
						// Clearing the list makes the next OK parse the text again.
						_recipientAddresses = null;
						MessageBox.Show( "Please check that the e-mail address is valid.", Application.ProductName);
						return false;
					}
                }
            } catch (Exception) {
				// Any exception while parsing is reported like an invalid address and clears the
				// list.
				_recipientAddresses = null;
				MessageBox.Show( "Please check that the e-mail address is valid.", Application.ProductName);
				return false;
			}
			return true;
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void ok1_Click(object sender, System.EventArgs e) {
			try {
				if ( !ParseRecipients()) return;
				// The subject takes the current user's first name, or the user name when the first
				// name is empty.
				string subject = "Photo Finale Album from ";
				if ( Normero.Security.NormeroUser.Current.FirstName != "") {
					subject += Normero.Security.NormeroUser.Current.FirstName;
				} else {
					subject += Normero.Security.NormeroUser.Current.UserName;
				}
				// The album is saved as shared before sending, so if sending throws it stays
				// shared and the recipient list is not remembered.
				_album.Row.Shared = true;
				_album.Save();
				_album.SendAlbumShareEmail( _recipientAddresses.ToArray(), false, subject, this.message.Text);
				// Reached only after a successful send; the constructor loads this value next
				// time.
				Config.SetValue( "Last EMail Recipient List", this.recipients.Text);
				this.DialogResult = DialogResult.OK;
				this.Close();
			} catch ( Exception ae) {
				Normero.PhotoFinale.Utility.Log.Exception( ae);
				MessageBox.Show( "An error occurred sharing the album.\r\n\r\n" + ae.Message, Application.ProductName);
			}
			return;
		}
	}
}
