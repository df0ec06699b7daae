/*
 * Validates a name and e-mail address when OK is clicked, then opens the address book store from
 * its file, changes it and saves it before closing with DialogResult.OK. Which constructor was
 * used decides the mode through _addressIndex. Failed validation, a duplicate or a save error
 * shows a message and leaves the dialog open. Cancel closes it through CancelButton without
 * touching the file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// Asks for one address book entry, a name and an e-mail address, and on OK stores it in the
	/// address book file: as a new entry, or in place of the entry at the given index.
	/// </summary>
	public class AddressBookEntryForm : Form
	{
		private string _addressBookLocation;
		/// <summary>
		/// -1 means a new entry; ok_Click replaces an existing entry only when this is 0 or more.
		/// </summary>
		private int _addressIndex = -1;

		private Label nameLabel;
		private TextBox nameText;
		private Label emailLabel;
		private TextBox emailText;
		private Button ok;
		private Button cancel;

		/// <summary>
		/// A new entry.
		/// </summary>
		public AddressBookEntryForm(string addressBookLocation)
		{
			InitializeComponent();
			_addressBookLocation = addressBookLocation;
			Text = "New Address";
		}

		/// <summary>
		/// The entry at addressIndex of the address book, to be changed.
		/// </summary>
		public AddressBookEntryForm(string addressBookLocation, int addressIndex, string name, string email)
		{
			InitializeComponent();
			_addressBookLocation = addressBookLocation;
			_addressIndex = addressIndex;
			nameText.Text = name;
			emailText.Text = email;
			Text = "Edit Address";
		}

		/// <summary>
		/// The entry's name (not the form's).
		/// </summary>
		public new string Name
		{
			get { return nameText.Text.Trim(); }
		}

		public string EMail
		{
			get { return emailText.Text.Trim(); }
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// Name is trimmed, so a name of only spaces counts as empty.
			if (Name == "")
			{
				MessageBox.Show(this, "Please enter a name.", Application.ProductName);
				nameText.Focus();
				return;
			}
			if (!CheckValid.EMail(EMail))
			{
				MessageBox.Show(this, "Please enter a valid e-mail address.", Application.ProductName);
				emailText.Focus();
				return;
			}
			try
			{
				// The store is read from the file on each OK, so the edit applies to the file's
				// current contents.
				AddressBookStore addressBook = new AddressBookStore(_addressBookLocation);
				// An edit replaces the entry in place without the duplicate check; only new
				// entries are checked against existing ones.
				if (_addressIndex >= 0)
				{
					addressBook.Set(_addressIndex, Name, EMail);
				}
				else if (addressBook.Exists(Name, EMail))
				{
					MessageBox.Show(this, "This address is already in the address book.", Application.ProductName);
					return;
				}
				else
				{
					addressBook.Add(Name, EMail);
				}
				// Only Set and Add reach Save; the duplicate branch returns first and leaves the
				// file unchanged.
				addressBook.Save();
			}
			catch (Exception exception)
			{
				Log.Exception(exception);
				MessageBox.Show(this, "The address could not be saved - " + exception.Message, Application.ProductName);
				return;
			}
			// DialogResult becomes OK only after a successful save, so the caller sees OK only
			// when the file was written.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.nameText = new TextBox();
			this.emailLabel = new Label();
			this.emailText = new TextBox();
			this.ok = new Button();
			this.cancel = new Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new Point(12, 15);
			this.nameLabel.Size = new Size(70, 20);
			this.nameLabel.Text = "&Name:";
			// 
			// nameText
			// 
			this.nameText.Location = new Point(90, 12);
			this.nameText.Size = new Size(250, 20);
			this.nameText.TabIndex = 0;
			// 
			// emailLabel
			// 
			this.emailLabel.Location = new Point(12, 45);
			this.emailLabel.Size = new Size(70, 20);
			this.emailLabel.Text = "&E-Mail:";
			// 
			// emailText
			// 
			this.emailText.Location = new Point(90, 42);
			this.emailText.Size = new Size(250, 20);
			this.emailText.TabIndex = 1;
			// 
			// ok
			// 
			this.ok.Location = new Point(184, 78);
			this.ok.Size = new Size(75, 25);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = DialogResult.Cancel;
			this.cancel.Location = new Point(265, 78);
			this.cancel.Size = new Size(75, 25);
			this.cancel.TabIndex = 3;
			this.cancel.Text = "Cancel";
			// 
			// AddressBookEntryForm
			// 
			this.AcceptButton = this.ok;
			this.CancelButton = this.cancel;
			this.ClientSize = new Size(352, 115);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameText);
			this.Controls.Add(this.emailLabel);
			this.Controls.Add(this.emailText);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
