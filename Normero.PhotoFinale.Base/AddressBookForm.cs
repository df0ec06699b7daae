/*
 * Runs a modal dialog for choosing e-mail recipients from an address book kept at a given
 * location. The constructor fills the left list from an AddressBookStore. Add and double-click
 * copy selected entries into the right list, and New puts a new entry into both lists. Remove
 * loads the store, deletes and saves. Edit and New pass the location to AddressBookEntryForm, and
 * this form only updates its own lists. Only OK copies the right list into RecipientNames and
 * RecipientAddresses, so callers read them after ShowDialog returns OK.
 */
using System; 
using System.Drawing;
using System.Collections.Generic; 
using System.Windows.Forms; 

namespace Normero.PhotoFinale.Base
{
	/// <summary>
	/// The Form to select e-mail destinations
	/// </summary>
	public class AddressBookForm : Form
	{
		private Button OK;
		private Button cancel;
		private Label label1;
		private Label label2;
		private Button newAddress;
		private Button removeAddress;
		private Button addRecipient;
		private Button removeRecipient;
		private ListView addressList;
		private ListView recipientList;
		private ColumnHeader Name2;
		private ColumnHeader Address2;
		private ColumnHeader Name3;
		private ColumnHeader EMail3;
		private Button edit;
		private List<string> _recipientAddresses;
        private List<string> _recipientNames;
        /// <summary>
        /// Passed to every AddressBookStore and AddressBookEntryForm this form creates, so each
        /// removal or edit starts from the stored book and not from the rows on screen.
        /// </summary>
        private string _addressBookLocation; 

		public AddressBookForm(string addressBookLocation)
		{
			// Must run first, because it creates addressList, which the loop below fills.
			InitializeComponent();
            _addressBookLocation = addressBookLocation; 
            //Load the address book items
            AddressBookStore addressBook = new AddressBookStore(_addressBookLocation);
            for (int i = 0; i < addressBook.Items.Count; i++)
			{
				// The store is read by position, but addressList sorts ascending by name, so store
				// order is not kept on screen.
				Address anAddress = (Address)addressBook.Items.GetByIndex(i);
				string[] lvl = {anAddress.Name, anAddress.EMail}; 
				ListViewItem theItem = new ListViewItem(lvl);
				addressList.Items.Add(theItem); 
			}
			
			//Select the top one in the address book side. 
			if (addressList.Items.Count > 0) 
			{
				// With ascending sorting, index 0 is the first name alphabetically, not the first
				// stored entry.
				addressList.Items[0].Selected = true; 
			}
        }
		
        void HelpRequested_Click(object sender, HelpEventArgs hlpevent)
        {
            QuickHelp.ShowTopic("E-Mail");
        }

		/// <summary>
		/// Returns the list object itself. Its order is the sorted order of recipientList at the
		/// moment OK was pressed.
		/// </summary>
		public List<string> RecipientAddresses
		{
			get
			{
				return _recipientAddresses;
			}
		}
			
		public List<string> RecipientNames
		{
			get
			{
				return _recipientNames;
			}
		}

		/// <summary>
		/// Only forwards to the base class. No extra resources are held here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Sets up the layout and wires each button and list event to the handlers below. Both
		/// lists sort on item text, which is the Name column. OK is the accept button and Cancel is
		/// the cancel button. With no control box, the dialog closes only through them or Escape.
		/// </summary>
		private void InitializeComponent()
		{
			this.OK = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.addressList = new System.Windows.Forms.ListView();
			this.Name3 = new System.Windows.Forms.ColumnHeader();
			this.EMail3 = new System.Windows.Forms.ColumnHeader();
			this.newAddress = new System.Windows.Forms.Button();
			this.removeAddress = new System.Windows.Forms.Button();
			this.addRecipient = new System.Windows.Forms.Button();
			this.removeRecipient = new System.Windows.Forms.Button();
			this.recipientList = new System.Windows.Forms.ListView();
			this.Name2 = new System.Windows.Forms.ColumnHeader();
			this.Address2 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(443, 339);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(70, 22);
			this.OK.TabIndex = 9;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point(523, 339);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(70, 22);
			this.cancel.TabIndex = 10;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// addressList
			// 
			this.addressList.AllowColumnReorder = true;
			this.addressList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                  this.Name3,
                                                                                  this.EMail3});
			this.addressList.FullRowSelect = true;
			this.addressList.HideSelection = false;
			this.addressList.LabelWrap = false;
			this.addressList.Location = new System.Drawing.Point(15, 30);
			this.addressList.Name = "addressList";
			this.addressList.Size = new System.Drawing.Size(240, 271);
            this.addressList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.addressList.TabIndex = 1;
			this.addressList.View = System.Windows.Forms.View.Details;
			this.addressList.DoubleClick += new System.EventHandler(this.addressList_DoubleClick);
			this.addressList.SelectedIndexChanged += new System.EventHandler(this.addressList_SelectedIndexChanged);
			// 
			// Name3
			// 
			this.Name3.Text = "Name";
			this.Name3.Width = 120;
			// 
			// EMail3
			// 
			this.EMail3.Text = "Address";
			this.EMail3.Width = 240;
			// 
			// newAddress
			// 
			this.newAddress.BackColor = System.Drawing.SystemColors.Control;
			this.newAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newAddress.Location = new System.Drawing.Point(14, 313);
			this.newAddress.Name = "newAddress";
			this.newAddress.Size = new System.Drawing.Size(133, 20);
			this.newAddress.TabIndex = 6;
			this.newAddress.Text = "New Address...";
			this.newAddress.Click += new System.EventHandler(this.newAddress_Click);
			// 
			// removeAddress
			// 
			this.removeAddress.BackColor = System.Drawing.SystemColors.Control;
			this.removeAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAddress.Location = new System.Drawing.Point(85, 340);
			this.removeAddress.Name = "removeAddress";
			this.removeAddress.Size = new System.Drawing.Size(62, 20);
			this.removeAddress.TabIndex = 8;
			this.removeAddress.Text = "Remove";
			this.removeAddress.Click += new System.EventHandler(this.removeAddress_Click);
			// 
			// addRecipient
			// 
			this.addRecipient.BackColor = System.Drawing.SystemColors.Control;
			this.addRecipient.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addRecipient.Location = new System.Drawing.Point(270, 134);
			this.addRecipient.Name = "addRecipient";
			this.addRecipient.Size = new System.Drawing.Size(70, 22);
			this.addRecipient.TabIndex = 2;
			this.addRecipient.Text = "Add  >>";
			this.addRecipient.Click += new System.EventHandler(this.addRecipient_Click);
			// 
			// removeRecipient
			// 
			this.removeRecipient.BackColor = System.Drawing.SystemColors.Control;
			this.removeRecipient.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeRecipient.Location = new System.Drawing.Point(270, 166);
			this.removeRecipient.Name = "removeRecipient";
			this.removeRecipient.Size = new System.Drawing.Size(70, 22);
			this.removeRecipient.TabIndex = 3;
			this.removeRecipient.Text = "<<  Remove";
			this.removeRecipient.Click += new System.EventHandler(this.removeRecipient_Click);
			// 
			// recipientList
			// 
			this.recipientList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                    this.Name2,
                                                                                    this.Address2});
			this.recipientList.FullRowSelect = true;
			this.recipientList.HideSelection = false;
			this.recipientList.Location = new System.Drawing.Point(353, 30);
			this.recipientList.Name = "recipientList";
			this.recipientList.Size = new System.Drawing.Size(240, 271);
            this.recipientList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.recipientList.TabIndex = 5;
			this.recipientList.View = System.Windows.Forms.View.Details;
			// 
			// Name2
			// 
			this.Name2.Text = "Name";
			this.Name2.Width = 120;
			// 
			// Address2
			// 
			this.Address2.Text = "Address";
			this.Address2.Width = 240;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(355, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(186, 14);
			this.label1.TabIndex = 4;
			this.label1.Text = "Send this e-mail to:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(17, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "Address book:";
			// 
			// edit
			// 
			this.edit.BackColor = System.Drawing.SystemColors.Control;
			this.edit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.edit.Location = new System.Drawing.Point(14, 340);
			this.edit.Name = "edit";
			this.edit.Size = new System.Drawing.Size(62, 20);
			this.edit.TabIndex = 7;
			this.edit.Text = "Edit...";
			this.edit.Click += new System.EventHandler(this.edit_Click);
			// 
			// AddressBookForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(610, 372);
			this.ControlBox = false;
			this.Controls.Add(this.edit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.recipientList);
			this.Controls.Add(this.removeRecipient);
			this.Controls.Add(this.addRecipient);
			this.Controls.Add(this.removeAddress);
			this.Controls.Add(this.newAddress);
			this.Controls.Add(this.addressList);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddressBookForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select E-Mail Recipients";
            this.HelpRequested += new HelpEventHandler(HelpRequested_Click);
			this.ResumeLayout(false);

		}
		

		/// <summary>
		/// Entries are matched in the store by their name and address pair. Rows already copied to
		/// the recipient list are left there.
		/// </summary>
		private void removeAddress_Click(object sender, System.EventArgs e)
		{
			if (addressList.SelectedIndices.Count == 0)
			{
				return; 
			}

            //Prompt user in the case that the list contains more than 1 address. 
            if (addressList.SelectedIndices.Count > 1)
            {
                // For example, selecting three rows asks about 3 addresses. A single selected row
                // is removed without asking.
                DialogResult prompt = MessageBox.Show("Are you sure you want to remove " + addressList.SelectedIndices.Count.ToString() + " addresses from the address book?", "Remove Addresses", MessageBoxButtons.YesNo);
                if (prompt != DialogResult.Yes)
                {
                    return;
                }
            }

            // A fresh store is loaded from the location and saved once, after every selected entry
            // has been removed.
            AddressBookStore addressBook = new AddressBookStore(_addressBookLocation); 
			// Each removal shrinks the selection, so the first selected item is taken until none
			// remain. Counting forward with an index would skip items.
			while (addressList.SelectedIndices.Count > 0) 
			{
				ListViewItem theItem = addressList.SelectedItems[0];
				//Remove from the address book object. 
				addressBook.Remove(theItem.SubItems[0].Text, theItem.SubItems[1].Text);
				addressList.Items.Remove(theItem); 
			}
			try
			{
				addressBook.Save();
			}
			catch (Exception exception)
			{
				// Rows already taken out of addressList are not put back when saving fails.
				MessageBox.Show(this, "The address book could not be saved - " + exception.Message, Application.ProductName);
			}
		}

		private void addressList_DoubleClick(object sender, System.EventArgs e)
		{
			AddSelectedRecipients();
		}

		private void newAddress_Click(object sender, System.EventArgs e)
		{
			AddressBookEntryForm entryForm = new AddressBookEntryForm(_addressBookLocation); 
			DialogResult aResult = entryForm.ShowDialog(this); 
			if (aResult == DialogResult.OK)
			{
				//Add this address to the address list. 
				string[] lvl = {entryForm.Name, entryForm.EMail}; 
				ListViewItem theItem = new ListViewItem(lvl); 
				addressList.Items.Add(theItem);
				
				//Add this to the recipient list. 
                string[] rvl = { entryForm.Name, entryForm.EMail };
                theItem = new ListViewItem(rvl); 
				recipientList.Items.Add(theItem); 
			}
		}

		private void addRecipient_Click(object sender, System.EventArgs e)
		{
			AddSelectedRecipients();
		}

		private void removeRecipient_Click(object sender, System.EventArgs e)
		{
			// Same pattern as removing addresses: the first selected item is taken until the
			// selection is empty.
			while (recipientList.SelectedIndices.Count > 0) 
			{
				ListViewItem theItem = recipientList.SelectedItems[0];
				recipientList.Items.Remove(theItem); 
			}
		}

		/// <summary>
		/// Duplicates are not filtered, so adding the same address twice gives two recipient rows.
		/// Rows selected earlier in recipientList stay selected alongside the new ones.
		/// </summary>
		private void AddSelectedRecipients()
		{
			if (addressList.SelectedIndices.Count == 0)
			{
				return; 
			}
			// Only recipientList changes inside this loop, so the addressList selection being
			// walked stays fixed.
			for (int ii = 0; ii < addressList.SelectedIndices.Count; ii++)
			{
				// Each new row copies the name and address text rather than reusing the
				// address-book item, because a ListViewItem can belong to only one list.
				ListViewItem theItem = addressList.SelectedItems[ii];
				string[] rvl = {theItem.SubItems[0].Text, theItem.SubItems[1].Text}; 
				theItem = new ListViewItem(rvl); 
				recipientList.Items.Add(theItem);
				// recipientList is sorted, so the new item need not be last. IndexOf finds where
				// it landed.
				recipientList.Items[recipientList.Items.IndexOf(theItem)].Selected = true;
			}
		}

		private void edit_Click(object sender, System.EventArgs e)
		{
			if (addressList.SelectedIndices.Count == 0) 
			{
				return; 
			}
			
			AddressBookStore addressBook = new AddressBookStore(_addressBookLocation);
			ListViewItem theItem = addressList.SelectedItems[0];
			// Entries are matched on name and address text. A negative index means no stored entry
			// matches, and nothing is edited.
			int addressIndex = addressBook.Find(theItem.SubItems[0].Text, theItem.SubItems[1].Text);
			if (addressIndex < 0)
			{
				return; 
			}
			// Only the first selected row is edited, even when several are selected.
			AddressBookEntryForm entryForm = new AddressBookEntryForm(_addressBookLocation, addressIndex, theItem.SubItems[0].Text, theItem.SubItems[1].Text);
			DialogResult aResult = entryForm.ShowDialog(this); 
			if (aResult == DialogResult.OK)
			{
				string[] lvl = {entryForm.Name, entryForm.EMail}; 
				// Removing and re-adding lets the sorted list place a changed name in order.
				// Changing the text in place would not re-sort it.
				addressList.Items.Remove(theItem);
				theItem = new ListViewItem(lvl);
				addressList.Items.Add(theItem);
				addressList.Items[addressList.Items.IndexOf(theItem)].Selected = true;
				edit.Focus(); 
			}
	
		}

		/// <summary>
		/// Raised for each change of selection, including the removals and re-adds made by Remove
		/// and Edit.
		/// </summary>
		private void addressList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit and Remove act on the selection, so they are enabled only while at least one
			// address is selected.
			if (addressList.SelectedIndices.Count == 0)
			{
				edit.Enabled = false; 
				removeAddress.Enabled = false;
				return; 
			}
			edit.Enabled = true; 
			removeAddress.Enabled = true; 
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Both lists are built only on OK and stay null otherwise. They share order, so index
			// i in each describes the same recipient.
			_recipientAddresses = new List<string>(); 
            _recipientNames = new List<string>();
			// For example, recipients Zoe and Adam come out as Adam then Zoe, because the list is
			// sorted by name.
			foreach (ListViewItem theItem in recipientList.Items)
			{
                _recipientNames.Add(theItem.SubItems[0].Text);
				_recipientAddresses.Add(theItem.SubItems[1].Text);
			}

			DialogResult = DialogResult.OK; 
			Close(); 
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			// The recipient properties are left as they were, null if OK was never pressed.
			DialogResult = DialogResult.Cancel; 
			Close(); 
		}

	}
}
