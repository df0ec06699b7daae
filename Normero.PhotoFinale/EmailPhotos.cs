/*
 * Shows a dialog that gathers photos, recipients, a message and a target size, then turns each
 * listed photo into an attachment file in the app's temp data directory and mails the set, either
 * through a mail message class with its own progress callback or through Simple MAPI. Either
 * constructor fills selectedPhotos and the list view from the caller's selection; the viewer
 * constructor also places the viewer's photo last. At send time the list view, not selectedPhotos,
 * is the source of photos: PrepareAttachmentFiles rebuilds selectedPhotos from the list items, and
 * the size check and both senders then read it. Recipients come from typed text or the address
 * book, sharing _recipientAddresses, with watchTextChange keeping the two sources from clearing
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	public class EmailPhotos:Form
	{
		/// <summary>
		/// Passed as the compression argument both when the viewer's image is saved in the
		/// constructor and when ConvertAndResize builds attachments, so both produce files with the
		/// same setting.
		/// </summary>
		public const int Compression = 45;

		/// <summary>
		/// Shared setup for both constructors. Controls are built first because the constructors
		/// fill them afterwards. The temp data directory is emptied here because the viewer
		/// constructor and PrepareAttachmentFiles write their files there.
		/// </summary>
		private void Initialize (PhotoCollection originalSelectedPhotos)
		{
			InitializeComponent ();

			selectedPhotos = new PhotoCollection (originalSelectedPhotos);

			try
			{
				// Only the directory's contents are removed. Failures are ignored by the option
				// and also caught and logged, so a locked file never stops the dialog from
				// opening.
				IOUtil.DeleteDirectoryContentsOnly (App.Data.TempDataDirectory, DeleteDirectoryOptions.IgnoreErrors);					
			}
			catch (Exception exception)
			{
				Log.Exception (exception);
			}
		}

		/// <summary>
		/// Opens the dialog for the photo shown in a viewer plus any other selected photos. When
		/// viewerPhotoInfo is null, viewer must be non-null because its current image is saved to
		/// disk; otherwise viewer is not used.
		/// </summary>
		public EmailPhotos (Viewer viewer, PhotoInfo viewerPhotoInfo, PhotoCollection originalSelectedPhotos)
		{
			Initialize (originalSelectedPhotos);
			
			try
			{
				string path;

				if (viewerPhotoInfo != null)
				{
					// The viewer photo is removed here and re-added after the copy step below, so
					// it ends up last in selectedPhotos and in the list.
					path = App.Data.TempDataDirectory + viewerPhotoInfo.FileInfo.Name;
					selectedPhotos.Remove (viewerPhotoInfo);
				}
				else
				{
					path = App.Data.TempDataDirectory + "My Photo.jpg";
				}

				// Remote photos are added as they are, and PrepareAttachmentFiles downloads them
				// later. A local or unsaved image is first written into the temp directory and
				// replaced by a PhotoInfo for that copy.
				if (viewerPhotoInfo == null || !viewerPhotoInfo.Remote) // not remote
				{
					if (viewerPhotoInfo != null)
					{
						// save new file with whatever the changes were
						System.IO.File.Copy (viewerPhotoInfo.FileInfo.FullName, path, true);
					}
					else
					{
						// Save a temporary file
						viewer.PFImage.Save (path, null, ImageFileFormat.Jpeg, Compression);
					}

					viewerPhotoInfo = new PhotoInfo (path);
				}
				selectedPhotos.Add (viewerPhotoInfo);
			}
			catch (Exception exception)
			{
				// Errors are only logged. InitializePhotoListView still runs, so the dialog opens
				// without the viewer photo if the copy or save failed.
				Log.Exception (exception);
			}

			InitializePhotoListView ();
		}

		/// <summary>
		/// Opens the dialog for a selection alone, with no viewer image to save.
		/// </summary>
		public EmailPhotos (PhotoCollection originalSelectedPhotos)
		{
			Initialize (originalSelectedPhotos);
			InitializePhotoListView ();
		}

		/// <summary>
		/// Fills the list from selectedPhotos and stores each PhotoInfo as its item's user data, so
		/// later handlers read photos back by item index. It then fills the size choices and
		/// restores the last recipient text.
		/// </summary>
		private void InitializePhotoListView ()
		{
			// Setup Photos List
			pictureList.Columns.Add ("Photos", 600, HorizontalAlignment.Left);

			for (int i = 0; i < selectedPhotos.Count; i++)
			{
				PhotoInfo photoInfo = selectedPhotos [i];

				ListViewItem listItem = new ListViewItem ();

				listItem.Text = photoInfo.FileName;
				listItem.ImageIndex = 0;
				pictureList.AddUserDataItem (listItem, photoInfo);
			}

			// Selecting the first item raises SelectedIndexChanged, which loads the preview and
			// enables Send.
			if (pictureList.Items.Count > 0)
				pictureList.Items [0].Selected = true;
			
			// Each entry carries a square bound as its data. Full Image Size carries 0x0, which
			// PrepareAttachmentFiles treats as copy without resizing because it tests Width > 0.
			sizes.AddUserDataItem ("Small  (320x200)", new Size (320, 320));
			sizes.AddUserDataItem ("Medium  (640x480)", new Size (640, 640));
			sizes.AddUserDataItem ("Large  (800x600)", new Size (800, 800));
			sizes.AddUserDataItem ("Extra Large  (1024x768)", new Size (1024, 1024));
			sizes.AddUserDataItem ("Full Image Size", new Size (0, 0));			
			// Index 1 makes the medium entry the default.
			sizes.SelectedIndex = 1;

			// Setting Text here raises Recipients_TextChanged, which only nulls address-book lists
			// that do not exist yet.
			recipients.Text = (string) Config.GetValue ("Last EMail Recipient List");
		}		

		/// <summary>
		/// Runs on every selection change, including when the selection becomes empty. That is how
		/// deleting the last row disables Send and clears the preview.
		/// </summary>
		private void pictureList_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (pictureList.SelectedItems.Count < 1)
			{
				preview.Image = null;
				OK.Enabled = false;
				return;
			}

			OK.Enabled = (true);

			int index = pictureList.SelectedIndices [0];
			PhotoInfo photoInfo = (PhotoInfo) pictureList.GetUserData (index);
			// The preview is requested at the preview box's own size and shown for the first
			// selected row only.
			preview.Image = ImageCache.GetPhoto (photoInfo, preview.Size);
		}

		/// <summary>
		/// Delete removes the first selected row from the list view only. selectedPhotos is not
		/// touched because PrepareAttachmentFiles rebuilds it from the list rows at send time.
		/// </summary>
		private void pictureList_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (pictureList.SelectedIndices.Count == 0)
					return;

				int index = pictureList.SelectedIndices [0];
				ListViewItem item = pictureList.SelectedItems [0];
				pictureList.RemoveUserDataItem (item);

				// Keeps the same position selected and steps back when the last row was removed.
				// With 3 rows and index 2 deleted, 2 rows remain, index becomes 1, and that row is
				// selected. Deleting the only row drives index to -1, so nothing is selected.
				while (index >= pictureList.Items.Count)
					index--;
				if (index >= 0)
					pictureList.Items [index].Selected = true;
			}
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires their events. Controls along the bottom are
		/// anchored to it so they stay in place when the form is resized, and the message box is
		/// anchored on all four sides to take up extra space.
		/// </summary>
		private void InitializeComponent ()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (EmailPhotos));
			this.label1 = new System.Windows.Forms.Label ();
			this.preview = new System.Windows.Forms.PictureBox ();
			this.sizes = new Normero.PhotoFinale.Controls.DataComboBox ();
			this.label3 = new System.Windows.Forms.Label ();
			this.pictureList = new Normero.PhotoFinale.Controls.DataListView ();
			this.label5 = new System.Windows.Forms.Label ();
			this.recipients = new System.Windows.Forms.TextBox ();
			this.OK = new System.Windows.Forms.Button ();
			this.cancel = new System.Windows.Forms.Button ();
			this.to = new System.Windows.Forms.Button ();
			this.message = new System.Windows.Forms.TextBox ();
			this.messageLabel = new System.Windows.Forms.Label ();
			this.pictureBox1 = new System.Windows.Forms.PictureBox ();
			this.addPhotos = new System.Windows.Forms.Button ();
			this.SuspendLayout ();
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.Location = new System.Drawing.Point (17, 166);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size (191, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Photos:";
			// 
			// preview
			// 
			this.preview.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.preview.Location = new System.Drawing.Point (305, 181);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size (117, 102);
			this.preview.TabIndex = 3;
			this.preview.TabStop = false;
			// 
			// sizes
			// 
			this.sizes.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.sizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sizes.Location = new System.Drawing.Point (18, 315);
			this.sizes.Name = "sizes";
			this.sizes.Size = new System.Drawing.Size (121, 21);
			this.sizes.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label3.Location = new System.Drawing.Point (18, 300);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size (134, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Size:";
			// 
			// pictureList
			// 
			this.pictureList.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pictureList.FullRowSelect = true;
			this.pictureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.pictureList.Location = new System.Drawing.Point (17, 182);
			this.pictureList.Name = "pictureList";
			this.pictureList.Size = new System.Drawing.Size (268, 102);
			this.pictureList.TabIndex = 6;
			this.pictureList.View = System.Windows.Forms.View.Details;
			this.pictureList.WheelFocus = null;
			// These two handlers make the list the place where photos are removed and previewed.
			this.pictureList.KeyDown += new System.Windows.Forms.KeyEventHandler (this.pictureList_KeyDown);
			this.pictureList.SelectedIndexChanged += new EventHandler (this.pictureList_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point (17, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size (191, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "E-mail Address to Send to:";
			// 
			// recipients
			// 
			this.recipients.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.recipients.Location = new System.Drawing.Point (62, 38);
			this.recipients.MaxLength = 5000;
			this.recipients.Name = "recipients";
			this.recipients.Size = new System.Drawing.Size (367, 20);
			this.recipients.TabIndex = 0;
			this.recipients.Text = "";
			// Typing in the recipients box discards any address-book choice through this handler.
			this.recipients.TextChanged += new EventHandler (this.Recipients_TextChanged);
			
			// 
			// OK
			// 
			this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OK.BackColor = System.Drawing.SystemColors.Control;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.Location = new System.Drawing.Point (448, 149);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size (70, 23);
			this.OK.TabIndex = 3;
			this.OK.Text = "Send";
			// Send runs the whole preparation and sending sequence in OK_Click.
			this.OK.Click += new System.EventHandler (this.OK_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			// With this DialogResult and the form's CancelButton set below, both Escape and the
			// button end the dialog with Cancel.
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.Location = new System.Drawing.Point (448, 181);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size (70, 23);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler (this.cancel_Click);
			// 
			// to
			// 
			this.to.BackColor = System.Drawing.SystemColors.Control;
			this.to.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.to.Location = new System.Drawing.Point (17, 39);
			this.to.Name = "to";
			this.to.Size = new System.Drawing.Size (35, 22);
			this.to.TabIndex = 11;
			this.to.Text = "To:";
			this.to.Click += new System.EventHandler (this.To_Click);			
			// 
			// message
			// 
			this.message.AcceptsReturn = true;
			this.message.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.message.Location = new System.Drawing.Point (17, 92);
			this.message.MaxLength = 2000;
			this.message.Multiline = true;
			this.message.Name = "message";
			this.message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.message.Size = new System.Drawing.Size (411, 52);
			this.message.TabIndex = 2;
			this.message.Text = "";
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point (17, 75);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size (191, 16);
			this.messageLabel.TabIndex = 1;
			this.messageLabel.Text = "Message:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject ("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point (449, 45);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size (64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// addPhotos
			// 
			this.addPhotos.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.addPhotos.BackColor = System.Drawing.SystemColors.Control;
			this.addPhotos.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addPhotos.Location = new System.Drawing.Point (202, 315);
			this.addPhotos.Name = "addPhotos";
			this.addPhotos.Size = new System.Drawing.Size (83, 23);
			this.addPhotos.TabIndex = 9;
			this.addPhotos.Text = "Add Photos...";
			this.addPhotos.Click += new System.EventHandler (this.addPhotos_Click);
			// 
			// EmailPhotos
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size (5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size (526, 355);
			this.Controls.Add (this.pictureBox1);
			this.Controls.Add (this.message);
			this.Controls.Add (this.recipients);
			this.Controls.Add (this.to);
			this.Controls.Add (this.label5);
			this.Controls.Add (this.pictureList);
			this.Controls.Add (this.label3);
			this.Controls.Add (this.sizes);
			this.Controls.Add (this.cancel);
			this.Controls.Add (this.OK);
			this.Controls.Add (this.label1);
			this.Controls.Add (this.preview);
			this.Controls.Add (this.messageLabel);
			this.Controls.Add (this.addPhotos);
			// With the maximize and minimize boxes off, the title-bar help button shows and, like
			// F1, raises HelpRequested.
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailPhotos";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-Mail Photos";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler (this.HelpRequested_Click);
			this.Activated += new System.EventHandler (this.EmailPhotos_Activated);
			this.ResumeLayout (false);
		}

        /// <summary>
        /// Opens the help topic for this dialog.
        /// </summary>
        private void HelpRequested_Click(object sender, HelpEventArgs hlpevent)
        {
            Normero.PhotoFinale.Base.QuickHelp.ShowTopic("E-Mail");
        }

		/// <summary>
		/// Lets the user pick recipients from the address book file. A Cancel result, or an OK with
		/// no addresses, leaves the current recipients untouched.
		/// </summary>
		private void To_Click (object sender, EventArgs e)
		{
			AddressBookForm addressBookForm = new AddressBookForm (App.Data.AddressBookFile);

			DialogResult dialogResult = addressBookForm.ShowDialog (this);

			if (dialogResult == DialogResult.Cancel)
			{
				return;
			}

			if (addressBookForm.RecipientAddresses.Count > 0)
			{
				// Names and addresses are kept as parallel lists. SendMAPIMessage reads a name by
				// the same index as its address, so the two lists must stay in step.
				_recipientNames = addressBookForm.RecipientNames;
				_recipientAddresses = addressBookForm.RecipientAddresses;

				string to = "";
				foreach (string address in _recipientAddresses)
					to += address + "; ";

				// The flag stops Recipients_TextChanged from clearing the lists just stored when
				// code updates the box. Left true, every address-book choice would be discarded at
				// once.
				watchTextChange = false;
				recipients.Text = to;
				watchTextChange = true;
			}
		}

		/// <summary>
		/// Any edit by the user invalidates the address-book lists, so ParseRecipients parses the
		/// typed text again at Send.
		/// </summary>
		private void Recipients_TextChanged (object sender, EventArgs e)
		{
			if (watchTextChange)
			{
				_recipientAddresses = null;
				_recipientNames = null;				
			}
		}

		/// <summary>
		/// Runs the send sequence: recipients, an optional mail-program selection dialog,
		/// attachment preparation, the size warning, the sending path chosen by configuration, then
		/// saving the recipient text and closing with OK. Every early return inside the try still
		/// passes through the finally block, which closes the progress dialog.
		/// </summary>
		private void OK_Click (object sender, EventArgs e)
		{
			int sizeIndex = sizes.SelectedIndex;
			Size photoSize = (Size) sizes.GetUserData (sizeIndex);

			try
			{
				if (!ParseRecipients ())
					return;

				DialogResult dialogResult;
				// A config flag decides whether the user first chooses how to send; Cancel there
				// stops without sending.
				if ((bool) Config.GetValue ("Show Mail Select"))
				{
					EMailSelect smailsel = new EMailSelect ();
					dialogResult = smailsel.ShowDialog (this);
					if (dialogResult == DialogResult.Cancel)
					{
						return;
					}
				}
				
				// Show wait dialogs
				progressDialog = new BusyProgressForm ("");

				// From here on, selectedPhotos holds the temp attachment files rather than the
				// user's originals.
				if (!PrepareAttachmentFiles (photoSize))
					return;

				// For example, three attachments of 1,200,000 bytes each total 3,600,000 bytes and
				// raise the prompt; choosing OK sends anyway.
				if (TotalAttachmentSize > 3000000) // 3 MB attachment size limit
				{
					dialogResult = MessageBox.Show ("The size of the photo(s) you are sending is greater than 3 Megabytes, which some people cannot receive.  If your message is not received you may need to reduce the size or number of photos sent at one time.  Proceed to send E-Mail?", Application.ProductName, MessageBoxButtons.OKCancel);
					if (dialogResult == DialogResult.Cancel)
						return;
				}

				// A config flag picks the sending path. The first path returns true when the user
				// aborted, which ends here without saving recipients or closing. The MAPI path
				// reports failure by throwing.
				if ((bool) Config.GetValue ("Use Normero Mail"))
				{
					bool cancelation = SendNormeroMail ();
					if (cancelation)
						return;
				}
				else
				{
					SendMAPI ();
				}
		
				// The recipient text is saved only after a send that neither aborted nor threw,
				// and InitializePhotoListView reads it back the next time the dialog opens.
				Config.SetValue ("Last EMail Recipient List", recipients.Text);

				DialogResult = DialogResult.OK;
				Close ();
			}
			catch (WebException webEx)
			{
				// A WebException from the sending path gets a connection message; any other
				// exception falls to the general handler below.
				MessageBox.Show (this, "There was a problem connecting to the Internet.  The e-mail message could not be sent", Application.ProductName);
				Log.Exception (webEx);
			}
			catch (Exception exception)
			{
				// This text match ties the branch to the exact message SendMAPI throws for a
				// failed send, so changing either string loses the cancelled message.
				if (exception.Message.IndexOf ("MAPI send error has occurred") >= 0)
					MessageBox.Show (this, "The Outlook message has been cancelled.", Application.ProductName);
				else
					MessageBox.Show (this, "The e-mail message could not be sent.\r\n\r\n" + exception.Message, Application.ProductName);

				Log.Exception (exception);
			}
			finally
			{
				if (progressDialog != null)
					progressDialog.Close ();
			}
		}

		private bool ParseRecipients ()
		{
			if (_recipientAddresses != null)
				return true;

			// Text made only of spaces or separators passes this check and is left to the
			// per-address validation after trimming.
			if (recipients.Text == "")
			{
				MessageBox.Show (this, "Please enter a recipient for this e-mail.", Application.ProductName);
				return false;
			}

			char [] delimiters = {',', ';' };
			char [] trimDelimiters ={',', ';' , ' '};

			string sToTrim = recipients.Text.Trim (trimDelimiters);
			_recipientAddresses = new List<string> (sToTrim.Split (delimiters));

			for (int i = 0; i < _recipientAddresses.Count; i++)
			{
				_recipientAddresses [i] = _recipientAddresses [i].Trim ();
				_recipientAddresses [i] = StringUtil.RemoveInvalidFilenameCharacters (_recipientAddresses [i]);

				if (!CheckValid.EMail (_recipientAddresses[i]))
				{
					MessageBox.Show ("Please enter a valid e-mail address.", Application.ProductName);
					_recipientAddresses = null;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Rebuilds selectedPhotos, in list order, as files in the temp directory. Local non-video
		/// photos become resized files when a size is chosen. Other local files, meaning videos or
		/// any file at Full Image Size, are copied unchanged. Remote photos are downloaded at the
		/// chosen width. Returns false only when the user aborts through the progress dialog; other
		/// failures propagate to OK_Click.
		/// </summary>
		private bool PrepareAttachmentFiles (Size photoSize)
		{
			bool OK = true;

			progressDialog.Text = "Preparing Photos for E-Mail...";					
			progressDialog.Show ();
			// DoEvents lets the progress dialog paint before the first, possibly long, conversion
			// on the UI thread.
			Application.DoEvents ();

			// build temp photo directory	
			selectedPhotos.Clear ();

			for (int i = 0; i < pictureList.Items.Count; i ++)
			{
				progressDialog.Message = "Creating photo attachment " + (i + 1) + " of " + pictureList.Items.Count;
				// Progress is the fraction done before this item: with 4 items it reads 0, 0.25,
				// 0.5 and 0.75, while the message counts from 1.
				progressDialog.Progress = i / (float) pictureList.Items.Count;

				// Abort is checked once per item, before its file is made. Files already written
				// stay in the temp directory, and selectedPhotos then holds only the items
				// finished so far.
				if (progressDialog.DialogResult == DialogResult.Abort)
				{
					MessageBox.Show ("Send E-Mail Cancelled", Application.ProductName);
					OK = false;
					return (OK);
				}

				PhotoInfo photoInfo = (PhotoInfo) pictureList.GetUserData (i);
				// The local flag named file holds the format's Video flag, and video files are
				// never resized.
				bool file = FileFormat.FromPath (photoInfo.FileInfo.FullName).Video;

				string outputFile;

				if (!photoInfo.Remote) // not remote
				{
					// Width 0 comes from the Full Image Size entry.
					if (photoSize.Width > 0 && !file)
					{
						// The output gets a .jpg name whatever the source extension was.
						outputFile = App.Data.TempDataDirectory + photoInfo.Name + ".jpg";
						outputFile = DefaultFile.GetUnusedFileName (outputFile);

						Poly.ConvertAndResize (photoInfo.FileInfo.FullName, outputFile, photoSize, Compression);
					}
					else
					{
						outputFile = App.Data.TempDataDirectory + photoInfo.FileInfo.Name;
						outputFile = DefaultFile.GetUnusedFileName (outputFile);

						// File.Copy without the overwrite flag throws if the target exists, so
						// this step relies on the name from GetUnusedFileName being free.
						System.IO.File.Copy (photoInfo.FileInfo.FullName, outputFile);
					}
				}
				else
				{
					// download remote jpeg

					outputFile = photoInfo.DownloadRemoteImage (photoSize.Width);
				}

				// The attachment list points at the new file, so the size total and both senders
				// see the prepared file, not the original.
				photoInfo = new PhotoInfo (outputFile);
				selectedPhotos.Add (photoInfo);
			}
			return OK;
		}

		/// <summary>
		/// Uses the first word of the configured name when there is one; an empty name gives the
		/// generic subject.
		/// </summary>
		private string MessageSubject
		{
			get
			{
				if (SenderFirstName != "")
					return "New Photos from " + SenderFirstName;
				return "You have received new photos.";
			}
		}

		private string SenderAddress
		{
			get
			{
				return (string) Config.GetValue ("My EMail Address");
			}
		}

		private string SenderName
		{
			get
			{
				return (string) Config.GetValue ("My Name");
			}
		}

		/// <summary>
		/// Takes the text before the first comma or space. 'Jane Smith' gives 'Jane'. An empty name
		/// gives '' because Split on an empty string returns one empty element.
		/// </summary>
		private string SenderFirstName
		{
			get
			{
				string senderName = (string) Config.GetValue ("My Name");
				char [] delimiters = {',', ' ' };
				string [] first = senderName.Trim ().Split (delimiters);
				return first [0];
			}
		}

		/// <summary>
		/// The body is the user's text if there is any, otherwise a template naming the sender's
		/// first name, otherwise a generic text. A fixed footer is always appended.
		/// </summary>
		private string MessageBody
		{
			get
			{
				string returnString;
				string disclaimer = "\r\n\r\n---------------------------------------------------\r\nSent using Photo Finale\r\nGet it free at www.photos-free.example\r\n";

				if (message.Text != "")
				{
					returnString = message.Text;
				}
                else if (SenderFirstName != "")
                {
                    returnString = SenderFirstName + " has sent you new photos.\r\n\r\nTo view the photos, save the attachments and double click on the photos.\r\n\r\n\r\n\r\n";
                }
                else
                {
                    returnString = "You have been sent new photos.\r\n\r\nTo view the photos, save the attachments and double click on the photos.\r\n\r\n\r\n\r\n";
                }

            	return returnString + disclaimer;
			}
		}

		/// <summary>
		/// Sums the byte sizes of selectedPhotos. OK_Click reads it only after
		/// PrepareAttachmentFiles, so it measures the prepared attachment files.
		/// </summary>
		private long TotalAttachmentSize
		{
			get
			{
				long attachmentSize = 0;

				for (int i = 0; i < selectedPhotos.Count; i ++)
				{
					PhotoInfo photoInfo = selectedPhotos [i];
					attachmentSize += photoInfo.FileInfo.Length;
				}

				return attachmentSize;
			}
		}

		/// <summary>
		/// Sends through the mail message class, with progress reported to SendMailProgress and
		/// every prepared file attached by full path. Returns true when the user aborted and false
		/// after a completed send; other failures surface as exceptions caught in OK_Click.
		/// </summary>
		private bool SendNormeroMail ()
		{
			progressDialog.Text = "Sending Photo E-Mail...";
			Application.DoEvents ();

            NormeroMailMessage message = new NormeroMailMessage ();
            message.From = SenderAddress;
            // _recipientAddresses is non-null here because ParseRecipients succeeded before this
            // call.
            message.To = _recipientAddresses;
            message.Subject = MessageSubject;
            message.Body = MessageBody;
            message.SendMailProgress += new NormeroMailMessage.SendMailProgressEventHandler (SendMailProgress);

			for (int i = 0; i < selectedPhotos.Count; i++)
			{
				PhotoInfo photoInfo = selectedPhotos [i];
				message.Attachments.Add (photoInfo.FileInfo.FullName);
			}

            message.Send ();
			
			// if aborted, E-Mail was not sent, return
			if (progressDialog.DialogResult == DialogResult.Abort)
				return true;

            progressDialog.Message = "Photo E-Mail has been sent.";
            MessageBox.Show("Photo E-Mail has been sent.", Application.ProductName);

			return false;
		}

		/// <summary>
		/// Logs on with the logon UI allowed and sends. It logs off before checking the send
		/// result, so the session is released even when the send failed. Both kinds of failure
		/// throw, but OK_Click recognises only the send error text.
		/// </summary>
		private void SendMAPI ()
		{
			int mapErr = SimpleMAPI.MAPILogon (0, "", "", SimpleMAPI.MAPI_LOGON_UI, 0, out MAPISession);

			if ((mapErr != SimpleMAPI.SUCCESS) || (MAPISession == 0))
			{
				throw new Exception ("MAPI logon error has occurred.");
			}

			mapErr = SendMAPIMessage ();

			SimpleMAPI.MAPILogoff (MAPISession, 0, SimpleMAPI.MAPI_LOGON_UI, 0);

			if (mapErr != SimpleMAPI.SUCCESS)
			{
				throw new Exception ("MAPI send error has occurred.");
			}
		}

		/* SendMailProgress
		 * 
		 * Updates the progress dialog to let the user know that there is a 
		 * pending email in progress.
		 * 
		 */
		private bool SendMailProgress (float percentageComplete, string attachmentName, int attachmentNumber, int attachmentTotal)
		{
			progressDialog.Progress = percentageComplete;
			// Both values share the 0 to 1 scale. For example, 0.4 while sending the second of
			// five files, named beach.jpg, shows 'beach.jpg (2 of 5)  40% complete'.
			progressDialog.Message = attachmentName + " (" + attachmentNumber + " of " + attachmentTotal + ")  " + percentageComplete.ToString ("##0%") + " complete";

			// SendNormeroMail checks the same abort state again after Send returns.
			if (progressDialog.DialogResult == DialogResult.Abort)
			{
				progressDialog.Close ();
				MessageBox.Show ("Send E-Mail Cancelled", Application.ProductName);
				// The false result goes back to the mail message class through the progress
				// delegate.
				return (false);
			}
			return (true);
		}

		/// <summary>
		/// Builds the Simple MAPI message from selectedPhotos and _recipientAddresses and returns
		/// the MAPISendMail status code for SendMAPI to check. An array is left null when its count
		/// is zero, and the fill loops then do not run.
		/// </summary>
		private int SendMAPIMessage ()
		{
			SimpleMAPI.MapiMessage message;
			SimpleMAPI.MapiRecipDesc [] mapiRecipDescs;

			if (_recipientAddresses.Count > 0)
				mapiRecipDescs = new SimpleMAPI.MapiRecipDesc [_recipientAddresses.Count];
			else
				mapiRecipDescs = null;

			SimpleMAPI.MapiFileDesc [] mapiFileDescs;
			if (selectedPhotos.Count > 0)
				mapiFileDescs = new SimpleMAPI.MapiFileDesc [selectedPhotos.Count];
			else
				mapiFileDescs = null;

			for (int i = 0; i < selectedPhotos.Count; i++)
			{
				PhotoInfo photoInfo = selectedPhotos [i];

				mapiFileDescs [i].Flags = 0;
				mapiFileDescs [i].lpFileType = null;
				mapiFileDescs [i].szFileName = photoInfo.FileInfo.Name;
				mapiFileDescs [i].szPathName = photoInfo.FileInfo.FullName;
				mapiFileDescs [i].nPosition = i + 1;
				mapiFileDescs [i].Reserved = 0;
			}

			for (int i = 0; i < _recipientAddresses.Count; i++)
			{
				mapiRecipDescs [i].lpEID = null;			
				// Each address gets an SMTP: prefix. The display name comes from the address-book
				// list when there is one; otherwise the address itself is used.
				mapiRecipDescs [i].szAddress = "SMTP:" + (string) _recipientAddresses [i];
				
				if (_recipientNames != null)
					mapiRecipDescs [i].szName = (string) _recipientNames [i];
				else
					mapiRecipDescs [i].szName = (string) _recipientAddresses [i];

				mapiRecipDescs [i].cbEID = 0;
				mapiRecipDescs [i].RecipClass = SimpleMAPI.MAPI_TO;
				mapiRecipDescs [i].Reserved = 0;
			}

			message.Flags = 0;
			message.nFileCount = selectedPhotos.Count;
			message.lpFiles = mapiFileDescs;
			message.lpOriginator = null;
			message.nRecipCount = _recipientAddresses.Count;			
			message.lpRecips = mapiRecipDescs;
			message.szConversationID = "";
			message.szDateReceived = "";
			message.szMessageType = null;
			message.szNoteText = MessageBody;
			message.szSubject = MessageSubject;
			message.Reserved = 0;

			// MAPI_DIALOG asks the mail client to show its compose window, where the user may
			// still edit or cancel. A cancel there comes back as a non-success code.
			return SimpleMAPI.MAPISendMail (MAPISession, 0, message, SimpleMAPI.MAPI_DIALOG, 0);
		}

		/// <summary>
		/// Ends the dialog with Cancel, without sending or saving recipients.
		/// </summary>
		private void cancel_Click (object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close ();
		}

		/// <summary>
		/// Adds files picked in a multi-select file dialog, which opens in the last used folder.
		/// Files with unreadable formats are skipped. A file whose name, without its folder,
		/// matches one already listed is also skipped, so two same-named files from different
		/// folders cannot both be added.
		/// </summary>
		private void addPhotos_Click (object sender, EventArgs e)
		{
			DialogResult result = DialogResult.OK;
			BusyForm busyDialog = null;

			try
			{
				OpenFileDialog fileDialog = new OpenFileDialog ();
				fileDialog.Title = "Add Photos - Hold down Shift or Control keys to select multiple photos";
				fileDialog.ValidateNames = true;
				fileDialog.AddExtension = true;
				fileDialog.CheckFileExists = true;
				fileDialog.CheckPathExists = true;
				fileDialog.Multiselect = true;
				fileDialog.Filter = FileFormat.ReadableFilter;
				fileDialog.InitialDirectory = (string) Config.GetValue ("Photo Order Selection Directory");

				// select photos
				result = fileDialog.ShowDialog (this);
				if (result != DialogResult.OK)
				{
					return;
				}

				busyDialog = new BusyForm ("Adding Photos", this);

				busyDialog.Show ();
				Application.DoEvents ();

				PhotoInfo photoInfo = null;

				// add photos to order
				foreach (string fileName in fileDialog.FileNames)
				{
					if (FileFormat.FromPath (fileName).Readable)
					{
						photoInfo = new PhotoInfo (fileName);

						bool tellerAlready = false;
						// see if this photo is already in the list
						for (int i = 0; i < pictureList.Items.Count; i++)
						{
							PhotoInfo existingInfo = (PhotoInfo) pictureList.GetUserData (i);
							if (photoInfo.FileInfo.Name == existingInfo.FileInfo.Name)
								tellerAlready = true;
						}

						if (!tellerAlready)
						{
							ListViewItem listItem = new ListViewItem ();
							listItem.Text = photoInfo.FileName;
							listItem.ImageIndex = 0;

							// New files go into both selectedPhotos and the list view; the list
							// view is what PrepareAttachmentFiles reads at send time.
							selectedPhotos.Add (photoInfo.FileInfo.FullName, false, true);

							pictureList.AddUserDataItem (listItem, photoInfo);
						}
					}
				}

				// Selecting the last row shows the newest photo in the preview and enables Send.
				if (pictureList.Items.Count > 0)
				{
					pictureList.SelectedItems.Clear ();
					pictureList.Items [pictureList.Items.Count - 1].Selected = true;
				}

				// photoInfo holds the last readable file processed, even if it was a duplicate, so
				// its folder becomes the next starting folder.
				if (photoInfo != null)
					Config.SetValue ("Photo Order Selection Directory", photoInfo.FileInfo.DirectoryName);
			}
			catch (Exception exception)
			{
				// Errors are only logged; files added before the error stay in the list.
				Log.Exception (exception);
			}
			finally
			{
				if (busyDialog != null)
					busyDialog.Close ();
			}
		}

		/// <summary>
		/// Runs each time the form is activated, including on return from the address book or other
		/// child dialogs. When recipients are already filled in, focus moves to the message box.
		/// </summary>
		private void EmailPhotos_Activated (object sender, EventArgs e)
		{
			if (recipients.Text != "")
				message.Focus ();
		}

		/// <summary>
		/// Starts as the caller's selection plus any viewer photo. After PrepareAttachmentFiles it
		/// holds the temp attachment files that the size check and both senders read.
		/// </summary>
		private PhotoCollection selectedPhotos;
        private Button to;
		/// <summary>
		/// Created for each Send attempt in OK_Click and read by PrepareAttachmentFiles,
		/// SendNormeroMail and SendMailProgress; a DialogResult of Abort on it is how the user
		/// cancels.
		/// </summary>
		private BusyProgressForm progressDialog;
		/// <summary>
		/// Simple MAPI session handle, set by the logon in SendMAPI and used for the send and the
		/// logoff.
		/// </summary>
		private int MAPISession;
        private TextBox message;
        private Label messageLabel;
		/// <summary>
		/// False only while To_Click writes address-book results into the recipients box.
		/// </summary>
		private bool watchTextChange = true;
		private PictureBox pictureBox1;
		private Button addPhotos;

		/// <summary>
		/// Null means the recipient text must be parsed at Send. It is set either by
		/// ParseRecipients or by the address book, and in the second case parsing is skipped.
		/// </summary>
		private List<string> _recipientAddresses;
		/// <summary>
		/// Non-null only after an address-book choice, in the same order as _recipientAddresses.
		/// </summary>
		private List<string> _recipientNames;
		
		private System.Windows.Forms.PictureBox preview;
		private Label label1;
		private Label label3;
		private DataComboBox sizes;
		private DataListView pictureList;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox recipients;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button cancel;
	}
}
