/*
 * Runs a four-page wizard dialog where the user picks batch actions, then the photos to apply them
 * to, then a destination folder, and then confirms a summary. Actions are AppCommand objects
 * stored as user data in the selected-actions list. Photos are PhotoInfo objects in the picture
 * list, and _selectedPhotos is updated alongside that list whenever photos are added or removed.
 * On Finish the chosen commands are copied in list order into CommandList, a non-null output
 * folder is saved to the configuration, and the dialog closes with OK. The caller then reads
 * SelectedPhotos, CommandList and OutputFolder.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Base;
using SharpLibrary;
using SharpLibrary.WebSpace;
using SharpLibrary.WinControls;

namespace Normero.PhotoFinale
{
	public class BatchWizard : System.Windows.Forms.Form
	{
		#region Private Data Members

		private ActiproSoftware.Wizard.Wizard wizard;
		private ActiproSoftware.Wizard.WizardPage pageChooseActions;
		private ActiproSoftware.Wizard.WizardPage pageChoosePhotos;
		private ActiproSoftware.Wizard.WizardPage pageChooseDesintation;
		private ActiproSoftware.Wizard.WizardPage pageFinish;
		private SharpLibrary.WinControls.ButtonEx moveDownAction;
		private SharpLibrary.WinControls.ButtonEx moveUpAction;
		private SharpLibrary.WinControls.ButtonEx editAction;
		private SharpLibrary.WinControls.ExplorerTree selectFolderList;

		private Normero.PhotoFinale.Controls.DataListView actionsAvailable;
		private Normero.PhotoFinale.Controls.DataListView actionsSelected;
		private Normero.PhotoFinale.Controls.DataListView pictureList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button removeAction;
		private System.Windows.Forms.Button addAction;
		private System.Windows.Forms.Button addPhotos;
		private System.Windows.Forms.Label pictureListLabel;
		private System.Windows.Forms.PictureBox preview;
		private System.Windows.Forms.Label previewLabel;
		private System.Windows.Forms.Button remove;
		private System.Windows.Forms.Label photoListCount;
		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button newFolder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label summaryPhotoCount;
		private System.Windows.Forms.Label summaryActionList;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label summarySaveLocation;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label selectedFolderDisplay;

		private PhotoCollection _selectedPhotos;	// The photos to apply any actions to.
		/// <summary>
		/// Stays empty until Finish, which appends every selected action in its on-screen order.
		/// </summary>
		private System.Collections.Generic.List<AppCommand> _commandList = new System.Collections.Generic.List<AppCommand>();
		/// <summary>
		/// Set while selected photos are being removed, so the selection-changed handler skips
		/// preview reloads for the rows that vanish. The preview is then refreshed once at the end.
		/// </summary>
		private bool _refreshDisabled;
		private System.Windows.Forms.Label saveToOriginalLocationLabel;
		private System.Windows.Forms.CheckBox saveToOriginalLocation;
		/// <summary>
		/// Null means the photos are saved back to their original location. Otherwise it is the
		/// chosen folder path with a trailing backslash.
		/// </summary>
		private string _outputFolder;
		#endregion

		#region Public Methods

		public BatchWizard(PhotoCollection selectedPhotos)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This constructor works on a copy, so filtering and removals on the photo page leave
			// the caller's collection untouched.
			_selectedPhotos = new PhotoCollection(selectedPhotos);		// Make copy.
			this.wizard.FormAcceptButton = ActiproSoftware.Wizard.WizardAcceptButtonDefault.FinishButton;
		}

		public BatchWizard(PhotoCollection selectedPhotos, AppCommand initialCommand)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Unlike the other constructor, this one keeps the caller's collection itself, so
			// later filtering and removals change that collection directly.
			_selectedPhotos = selectedPhotos;
			this.wizard.FormAcceptButton = ActiproSoftware.Wizard.WizardAcceptButtonDefault.FinishButton;
			// When an initial command is given, it is placed in the selected list before the
			// wizard is shown, and it gets selected there.
			if (initialCommand != null)
			{
				AddAction(initialCommand);
			}
		}

		private void InitializePhotoSelectionPage(PhotoCollection selectedPhotos)
		{
			try
			{
				this.pictureList.Columns.Add("Photos", 155, HorizontalAlignment.Left);
				ListViewItem listItem;
				// Filter out MPEG files and movies.
				PhotoCollection collection = new PhotoCollection(_selectedPhotos);
				// The loop walks a copy, so removing items from selectedPhotos does not shift the
				// indexes being iterated. Video files and remote photos are dropped.
				for (int n = 0; n < collection.Count; n++)
				{
					PhotoInfo photo = collection[n];
					FileFormatInfo fileFormat = FileFormat.FromPath(photo.FileInfo.FullName);
					if (fileFormat.Video || photo.Remote)
					{
						selectedPhotos.Remove(photo, false);
					}
				}

				for (int n = 0; n < selectedPhotos.Count; n++)
				{
					PhotoInfo pi = selectedPhotos[n];
					listItem = new ListViewItem();
					listItem.Text = pi.FileName;
					listItem.ImageIndex = 0;
					pictureList.AddUserDataItem(listItem, pi);
				}

				// Selecting the first row raises SelectedIndexChanged, which loads that photo into
				// the preview.
				if (pictureList.Items.Count > 0)
				{
					pictureList.Items[0].Selected = true;
				}
				ValidateUI();
			}
			catch(Exception ex)
			{
				Log.Exception(ex);
				// The original exception is logged first, then replaced by a generic one that
				// propagates out of the page Load handler.
				throw new ApplicationException("Photo selection initialize error.");
			}
		}

		private void pageChooseActions_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			BatchWizardCommand cmd = new BatchWizardCommand();
			// If the batch command is not available, the page change is cancelled without showing
			// any message.
			if (!App.Command.Available(cmd))
			{
				e.Cancel = true;
				return;
			}

			if (actionsSelected.Items.Count == 0)
			{
				MessageBox.Show("Please select an action before continuing.", Application.ProductName);
				e.Cancel = true;
				return;
			}
			for (int n=0;n < actionsSelected.Items.Count;n++)
			{
				AppCommand action = (AppCommand) actionsSelected.GetUserData(n);
				// Only actions that need settings and have not been configured yet get their
				// dialog here. Cancelling any one of these dialogs keeps the wizard on this page.
				if (action.RequiresUserInput && !action.UserInitialized)
				{
					// Set fileinfo to be used for proof settings.
					if (_selectedPhotos.Count > 0)
					{
						// This page comes before the photo page, so the first photo here is from
						// the collection passed to the constructor, before videos and remote
						// photos are filtered out.
						action.FileInfo = _selectedPhotos[0].FileInfo;
					}

					DialogResult dialogResult = action.ShowUI(this);
					if (dialogResult == DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
			}
		}

		private void ValidateUI()
		{
			if (pictureList.Items.Count > 0)
			{
				remove.Enabled = true;
			}
			else
			{
				remove.Enabled = false;
				// With no photos left, the preview is cleared; otherwise it would keep showing a
				// removed photo. Example: three items give the label "3 photos selected".
				preview.Image = null;
			}
			photoListCount.Text = pictureList.Items.Count.ToString() + " photos selected";
		}

		/// <summary>
		/// Returns the collection that Add and Remove on the photo page kept in step with the
		/// picture list.
		/// </summary>
		public PhotoCollection SelectedPhotos
		{
			get
			{
				return _selectedPhotos;
			}
		}

		public System.Collections.Generic.List<AppCommand> CommandList
		{
			get
			{
				return _commandList;
			}
		}

		public string OutputFolder
		{
			get
			{
				return _outputFolder;
			}
		}
		#endregion

		#region Private Methods

		private void RemoveSelectedPhotos()
		{
			try
			{
				if (pictureList.Items.Count <= 0 || pictureList.SelectedItems.Count <= 0)
				{
					return;
				}

				// The PhotoInfo objects are taken out of the collection before the rows are
				// deleted, because the row indexes are needed to look up each item's user data.
				for (int n=0;n < pictureList.SelectedItems.Count;n++)
				{
					int index = pictureList.SelectedItems[n].Index;
					PhotoInfo pi = (PhotoInfo) pictureList.GetUserData(index);
					_selectedPhotos.Remove(pi, false, false);
				}

				_refreshDisabled = true;
				pictureList.BeginUpdate();
				pictureList.RemoveSelectedItems();
				// After the delete, the focused row is reselected when possible, so the preview
				// and the Remove button keep a current photo.
				if (pictureList.SelectedItems.Count == 0 && pictureList.FocusedItem != null)
				{
					pictureList.FocusedItem.Selected = true;
				}
				pictureList.EndUpdate();
				_refreshDisabled = false;
				UpdatePictureListPreview();
				ValidateUI();
			}
			catch(Exception error)
			{
				Log.Exception(error);
			}
		}

		private void UpdatePictureListPreview()
		{
			if (pictureList.SelectedItems.Count < 1)
			{
				return;
			}

			// Only the first selected row is previewed. Local photos come from the image cache,
			// sized to the preview box.
			int n = pictureList.SelectedIndices[0];
			PhotoInfo photoInfo = (PhotoInfo)pictureList.GetUserData(n);
			if (!photoInfo.Remote)
			{
				preview.Image = ImageCache.GetPhoto(photoInfo, preview.Size);
			}
			else
			{
				// If remote picture we need to download here first.
				string localFile = photoInfo.DownloadRemoteImage(preview.Size.Width);
				Bitmap bitmap = new Bitmap(localFile);
				preview.Image = bitmap;
			}
		}

		public void AddPhotos()
		{
			DialogResult dlgResult = DialogResult.OK;
			BusyForm busyForm = null;
			try
			{
				// Show file open dialog.
				OpenFileDialog openPhotoDialog = new OpenFileDialog();
				openPhotoDialog.Title = "Add Photos - Hold down Shift or Control keys to select multiple photos";
				openPhotoDialog.ValidateNames = true;
				openPhotoDialog.AddExtension = true;
				openPhotoDialog.CheckFileExists = true;
				openPhotoDialog.CheckPathExists = true;
				openPhotoDialog.Multiselect = true;
				openPhotoDialog.Filter = FileFormat.JpgFilter;
				// The dialog starts in the folder stored under the same key that Finish writes the
				// batch output folder to.
				openPhotoDialog.InitialDirectory = (string) Config.GetValue("Batch Output Directory");
				dlgResult = openPhotoDialog.ShowDialog(this);
				if (dlgResult != DialogResult.OK)
				{
					return;
				}

				busyForm = new BusyForm("Adding Photos");
				busyForm.Show();
				Application.DoEvents();

				// Display picture.
				PhotoInfo pi = null;
				foreach (string file in openPhotoDialog.FileNames)
				{
					// Process file.
					string fileExt = Path.GetExtension(file).ToLower();
					// The extension is lowercased before the check, so ".JPG" is accepted but
					// ".jpeg" is skipped.
					if (fileExt != ".jpg")
					{
						continue;
					}
					pi = new PhotoInfo(file);
					bool dup = false;
					// A file counts as a duplicate when its full path matches any photo already in
					// the list. Duplicates are not added again.
					for (int n = 0; n < pictureList.Items.Count; n++)
					{
						PhotoInfo temp = (PhotoInfo)pictureList.GetUserData(n);
						if (pi.FileInfo.FullName == temp.FileInfo.FullName)
						{
							dup = true;
						}
					}
					FileFormatInfo fileFormat = FileFormat.FromPath(pi.FileInfo.FullName);
					if (!dup && !(fileFormat.Video|| pi.Remote))
					{
						ListViewItem listItem = new ListViewItem();
						listItem.Text = pi.FileName;
						listItem.ImageIndex = 0;
						_selectedPhotos.Add(pi.FileInfo.FullName, false, true);	// Lazy add.
						pictureList.AddUserDataItem(listItem, pi);
					}
				}
				if (pictureList.Items.Count > 0)
				{
					pictureList.SelectedItems.Clear();
					// The last row is selected, which moves the preview to the newest photo.
					pictureList.Items[pictureList.Items.Count - 1].Selected = true;
				}
				ValidateUI();

				// Remember last directory selected.
				if (pi != null)
				{
					Config.SetValue("Photo Order Selection Directory", pi.FileInfo.DirectoryName);
				}
			}
			catch(Exception e)
			{
				Log.Exception(e);
			}
			finally
			{
				// The busy form is closed on every path once it has been shown, including when an
				// exception was logged.
				if (busyForm != null)
				{
					busyForm.Close();
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Builds the controls and wires up their events. The pages run in the order actions,
		/// photos, destination, finish. The small cancel button sits at y 532, below the 486-pixel
		/// client area, so it is hidden; because it is the form's CancelButton, Escape still
		/// triggers it.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BatchWizard));
			this.wizard = new ActiproSoftware.Wizard.Wizard();
			this.pageChooseActions = new ActiproSoftware.Wizard.WizardPage();
			this.removeAction = new System.Windows.Forms.Button();
			this.addAction = new System.Windows.Forms.Button();
			this.moveDownAction = new SharpLibrary.WinControls.ButtonEx();
			this.label2 = new System.Windows.Forms.Label();
			this.actionsAvailable = new Normero.PhotoFinale.Controls.DataListView();
			this.actionsSelected = new Normero.PhotoFinale.Controls.DataListView();
			this.label3 = new System.Windows.Forms.Label();
			this.moveUpAction = new SharpLibrary.WinControls.ButtonEx();
			this.editAction = new SharpLibrary.WinControls.ButtonEx();
			this.pageChoosePhotos = new ActiproSoftware.Wizard.WizardPage();
			this.addPhotos = new System.Windows.Forms.Button();
			this.pictureList = new Normero.PhotoFinale.Controls.DataListView();
			this.pictureListLabel = new System.Windows.Forms.Label();
			this.preview = new System.Windows.Forms.PictureBox();
			this.previewLabel = new System.Windows.Forms.Label();
			this.remove = new System.Windows.Forms.Button();
			this.photoListCount = new System.Windows.Forms.Label();
			this.pageChooseDesintation = new ActiproSoftware.Wizard.WizardPage();
			this.selectedFolderDisplay = new System.Windows.Forms.Label();
			this.newFolder = new System.Windows.Forms.Button();
			this.saveToOriginalLocationLabel = new System.Windows.Forms.Label();
			this.saveToOriginalLocation = new System.Windows.Forms.CheckBox();
			this.selectFolderList = new SharpLibrary.WinControls.ExplorerTree();
			this.label1 = new System.Windows.Forms.Label();
			this.pageFinish = new ActiproSoftware.Wizard.WizardPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.summarySaveLocation = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.summaryActionList = new System.Windows.Forms.Label();
			this.summaryPhotoCount = new System.Windows.Forms.Label();
			this.cancel = new System.Windows.Forms.Button();
			this.wizard.SuspendLayout();
			this.pageChooseActions.SuspendLayout();
			this.pageChoosePhotos.SuspendLayout();
			this.pageChooseDesintation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selectFolderList)).BeginInit();
			this.pageFinish.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.ButtonAreaBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.ButtonAreaBackgroundImage")));
			this.wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizard.CausesValidation = false;
			this.wizard.Controls.Add(this.pageChooseActions);
			this.wizard.Controls.Add(this.pageChoosePhotos);
			this.wizard.Controls.Add(this.pageChooseDesintation);
			this.wizard.Controls.Add(this.pageFinish);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.HeaderBackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizard.HeaderBackgroundImage")));
			this.wizard.HeaderImage = null;
			this.wizard.HelpButtonWidth = 0;
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.PageCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard.PageDescriptionColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.wizard.PageDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
																				   this.pageChooseActions,
																				   this.pageChoosePhotos,
																				   this.pageChooseDesintation,
																				   this.pageFinish});
			this.wizard.Size = new System.Drawing.Size(699, 486);
			this.wizard.TabIndex = 0;
			this.wizard.CancelButtonClick += new System.EventHandler(this.wizard_CancelButtonClick);
			this.wizard.FinishButtonClick += new System.EventHandler(this.wizard_FinishButtonClick);
			// 
			// pageChooseActions
			// 
			this.pageChooseActions.Controls.Add(this.removeAction);
			this.pageChooseActions.Controls.Add(this.addAction);
			this.pageChooseActions.Controls.Add(this.moveDownAction);
			this.pageChooseActions.Controls.Add(this.label2);
			this.pageChooseActions.Controls.Add(this.actionsAvailable);
			this.pageChooseActions.Controls.Add(this.actionsSelected);
			this.pageChooseActions.Controls.Add(this.label3);
			this.pageChooseActions.Controls.Add(this.moveUpAction);
			this.pageChooseActions.Controls.Add(this.editAction);
			this.pageChooseActions.Location = new System.Drawing.Point(17, 76);
			this.pageChooseActions.Name = "pageChooseActions";
			this.pageChooseActions.PageCaption = "";
			this.pageChooseActions.PageDescription = "Choose an action to perform";
			this.pageChooseActions.Size = new System.Drawing.Size(665, 355);
			this.pageChooseActions.TabIndex = 0;
			this.pageChooseActions.Load += new System.EventHandler(this.pageChooseActions_Load);
			this.pageChooseActions.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageChooseActions_NextButtonClick);
			// 
			// removeAction
			// 
			this.removeAction.BackColor = System.Drawing.SystemColors.Control;
			this.removeAction.Enabled = false;
			this.removeAction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAction.Location = new System.Drawing.Point(258, 158);
			this.removeAction.Name = "removeAction";
			this.removeAction.Size = new System.Drawing.Size(82, 24);
			this.removeAction.TabIndex = 3;
			this.removeAction.Text = "<<  Remove";
			this.removeAction.Click += new System.EventHandler(this.removeAction_Click);
			// 
			// addAction
			// 
			this.addAction.BackColor = System.Drawing.SystemColors.Control;
			this.addAction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addAction.Location = new System.Drawing.Point(258, 118);
			this.addAction.Name = "addAction";
			this.addAction.Size = new System.Drawing.Size(82, 24);
			this.addAction.TabIndex = 2;
			this.addAction.Text = "Add  >>";
			this.addAction.Click += new System.EventHandler(this.addAction_Click);
			// 
			// moveDownAction
			// 
			this.moveDownAction.BackColor = System.Drawing.Color.Transparent;
			this.moveDownAction.DrawBorder = false;
			this.moveDownAction.Enabled = false;
			this.moveDownAction.Image = ((System.Drawing.Image)(resources.GetObject("moveDownAction.Image")));
			this.moveDownAction.Location = new System.Drawing.Point(595, 138);
			this.moveDownAction.Name = "moveDownAction";
			this.moveDownAction.Size = new System.Drawing.Size(36, 32);
			this.moveDownAction.TabIndex = 7;
			this.moveDownAction.VisualStyle = SharpLibrary.WinControls.VisualStyle.Toolbar;
			this.moveDownAction.Click += new System.EventHandler(this.moveDownAction_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(155, 18);
			this.label2.TabIndex = 0;
			this.label2.Text = "Actions Available:";
			// 
			// actionsAvailable
			// 
			this.actionsAvailable.FullRowSelect = true;
			this.actionsAvailable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.actionsAvailable.HideSelection = false;
			this.actionsAvailable.Location = new System.Drawing.Point(9, 33);
			this.actionsAvailable.Name = "actionsAvailable";
			this.actionsAvailable.Size = new System.Drawing.Size(230, 254);
			this.actionsAvailable.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.actionsAvailable.TabIndex = 1;
			this.actionsAvailable.View = System.Windows.Forms.View.Details;
			this.actionsAvailable.WheelFocus = null;
			this.actionsAvailable.DoubleClick += new System.EventHandler(this.actionsAvailable_DoubleClick);
			// 
			// actionsSelected
			// 
			this.actionsSelected.FullRowSelect = true;
			this.actionsSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.actionsSelected.HideSelection = false;
			this.actionsSelected.Location = new System.Drawing.Point(357, 33);
			this.actionsSelected.MultiSelect = false;
			this.actionsSelected.Name = "actionsSelected";
			this.actionsSelected.Size = new System.Drawing.Size(230, 252);
			this.actionsSelected.TabIndex = 5;
			this.actionsSelected.View = System.Windows.Forms.View.Details;
			this.actionsSelected.WheelFocus = null;
			this.actionsSelected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.actionsSelected_KeyDown);
			this.actionsSelected.DoubleClick += new System.EventHandler(this.actionsSelected_DoubleClick);
			this.actionsSelected.SelectedIndexChanged += new System.EventHandler(this.actionsSelected_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(357, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(155, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Selected Actions:";
			// 
			// moveUpAction
			// 
			this.moveUpAction.BackColor = System.Drawing.Color.Transparent;
			this.moveUpAction.DrawBorder = false;
			this.moveUpAction.Enabled = false;
			this.moveUpAction.Image = ((System.Drawing.Image)(resources.GetObject("moveUpAction.Image")));
			this.moveUpAction.Location = new System.Drawing.Point(595, 101);
			this.moveUpAction.Name = "moveUpAction";
			this.moveUpAction.Size = new System.Drawing.Size(36, 32);
			this.moveUpAction.TabIndex = 6;
			this.moveUpAction.VisualStyle = SharpLibrary.WinControls.VisualStyle.Toolbar;
			this.moveUpAction.Click += new System.EventHandler(this.moveUpAction_Click);
			// 
			// editAction
			// 
			this.editAction.BackColor = System.Drawing.Color.Transparent;
			this.editAction.DrawBorder = false;
			this.editAction.Enabled = false;
			this.editAction.Image = ((System.Drawing.Image)(resources.GetObject("editAction.Image")));
			this.editAction.Location = new System.Drawing.Point(596, 182);
			this.editAction.Name = "editAction";
			this.editAction.Size = new System.Drawing.Size(36, 32);
			this.editAction.TabIndex = 8;
			this.editAction.VisualStyle = SharpLibrary.WinControls.VisualStyle.Toolbar;
			this.editAction.Click += new System.EventHandler(this.editAction_Click);
			// 
			// pageChoosePhotos
			// 
			this.pageChoosePhotos.Controls.Add(this.addPhotos);
			this.pageChoosePhotos.Controls.Add(this.pictureList);
			this.pageChoosePhotos.Controls.Add(this.pictureListLabel);
			this.pageChoosePhotos.Controls.Add(this.preview);
			this.pageChoosePhotos.Controls.Add(this.previewLabel);
			this.pageChoosePhotos.Controls.Add(this.remove);
			this.pageChoosePhotos.Controls.Add(this.photoListCount);
			this.pageChoosePhotos.Location = new System.Drawing.Point(17, 76);
			this.pageChoosePhotos.Name = "pageChoosePhotos";
			this.pageChoosePhotos.PageCaption = "";
			this.pageChoosePhotos.PageDescription = "Choose photos to work on";
			this.pageChoosePhotos.Size = new System.Drawing.Size(665, 355);
			this.pageChoosePhotos.TabIndex = 0;
			this.pageChoosePhotos.Load += new System.EventHandler(this.pageChoosePhotos_Load);
			this.pageChoosePhotos.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageChoosePhotos_NextButtonClick);
			// 
			// addPhotos
			// 
			this.addPhotos.BackColor = System.Drawing.SystemColors.Control;
			this.addPhotos.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addPhotos.Location = new System.Drawing.Point(35, 129);
			this.addPhotos.Name = "addPhotos";
			this.addPhotos.Size = new System.Drawing.Size(84, 23);
			this.addPhotos.TabIndex = 0;
			this.addPhotos.Text = "Add...";
			this.addPhotos.Click += new System.EventHandler(this.addPhotos_Click);
			// 
			// pictureList
			// 
			this.pictureList.FullRowSelect = true;
			this.pictureList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.pictureList.HideSelection = false;
			this.pictureList.Location = new System.Drawing.Point(154, 35);
			this.pictureList.Name = "pictureList";
			this.pictureList.Size = new System.Drawing.Size(159, 270);
			this.pictureList.TabIndex = 3;
			this.pictureList.View = System.Windows.Forms.View.Details;
			this.pictureList.WheelFocus = null;
			this.pictureList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pictureList_KeyDown);
			this.pictureList.SelectedIndexChanged += new System.EventHandler(this.pictureList_SelectedIndexChanged);
			// 
			// pictureListLabel
			// 
			this.pictureListLabel.Location = new System.Drawing.Point(153, 18);
			this.pictureListLabel.Name = "pictureListLabel";
			this.pictureListLabel.Size = new System.Drawing.Size(103, 14);
			this.pictureListLabel.TabIndex = 2;
			this.pictureListLabel.Text = "Photos:";
			// 
			// preview
			// 
			this.preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.preview.Location = new System.Drawing.Point(327, 36);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size(314, 268);
			this.preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.preview.TabIndex = 28;
			this.preview.TabStop = false;
			// 
			// previewLabel
			// 
			this.previewLabel.Location = new System.Drawing.Point(325, 18);
			this.previewLabel.Name = "previewLabel";
			this.previewLabel.Size = new System.Drawing.Size(65, 14);
			this.previewLabel.TabIndex = 5;
			this.previewLabel.Text = "Preview:";
			// 
			// remove
			// 
			this.remove.BackColor = System.Drawing.SystemColors.Control;
			this.remove.Enabled = false;
			this.remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remove.Location = new System.Drawing.Point(35, 168);
			this.remove.Name = "remove";
			this.remove.Size = new System.Drawing.Size(83, 23);
			this.remove.TabIndex = 1;
			this.remove.Text = "Remove";
			this.remove.Click += new System.EventHandler(this.remove_Click);
			// 
			// photoListCount
			// 
			this.photoListCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.photoListCount.Location = new System.Drawing.Point(154, 320);
			this.photoListCount.Name = "photoListCount";
			this.photoListCount.Size = new System.Drawing.Size(149, 15);
			this.photoListCount.TabIndex = 4;
			this.photoListCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pageChooseDesintation
			// 
			this.pageChooseDesintation.Controls.Add(this.selectedFolderDisplay);
			this.pageChooseDesintation.Controls.Add(this.newFolder);
			this.pageChooseDesintation.Controls.Add(this.saveToOriginalLocationLabel);
			this.pageChooseDesintation.Controls.Add(this.saveToOriginalLocation);
			this.pageChooseDesintation.Controls.Add(this.selectFolderList);
			this.pageChooseDesintation.Controls.Add(this.label1);
			this.pageChooseDesintation.Location = new System.Drawing.Point(17, 76);
			this.pageChooseDesintation.Name = "pageChooseDesintation";
			this.pageChooseDesintation.PageCaption = "";
			this.pageChooseDesintation.PageDescription = "Choose a location to save the modified photos";
			this.pageChooseDesintation.Size = new System.Drawing.Size(665, 355);
			this.pageChooseDesintation.TabIndex = 0;
			this.pageChooseDesintation.Load += new System.EventHandler(this.pageChooseDesintation_Load);
			this.pageChooseDesintation.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.pageChooseDesintation_NextButtonClick);
			// 
			// selectedFolderDisplay
			// 
			this.selectedFolderDisplay.Location = new System.Drawing.Point(15, 319);
			this.selectedFolderDisplay.Name = "selectedFolderDisplay";
			this.selectedFolderDisplay.Size = new System.Drawing.Size(642, 36);
			this.selectedFolderDisplay.TabIndex = 15;
			// 
			// newFolder
			// 
			this.newFolder.BackColor = System.Drawing.SystemColors.Control;
			this.newFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.newFolder.Location = new System.Drawing.Point(463, 116);
			this.newFolder.Name = "newFolder";
			this.newFolder.Size = new System.Drawing.Size(84, 23);
			this.newFolder.TabIndex = 9;
			this.newFolder.Text = "New folder...";
			this.newFolder.Click += new System.EventHandler(this.newFolder_Click);
			// 
			// saveToOriginalLocationLabel
			// 
			this.saveToOriginalLocationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.saveToOriginalLocationLabel.Location = new System.Drawing.Point(478, 203);
			this.saveToOriginalLocationLabel.Name = "saveToOriginalLocationLabel";
			this.saveToOriginalLocationLabel.Size = new System.Drawing.Size(181, 60);
			this.saveToOriginalLocationLabel.TabIndex = 8;
			this.saveToOriginalLocationLabel.Text = "Original files will be changed";
			// 
			// saveToOriginalLocation
			// 
			this.saveToOriginalLocation.Checked = true;
			this.saveToOriginalLocation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.saveToOriginalLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.saveToOriginalLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saveToOriginalLocation.Location = new System.Drawing.Point(462, 177);
			this.saveToOriginalLocation.Name = "saveToOriginalLocation";
			this.saveToOriginalLocation.Size = new System.Drawing.Size(203, 24);
			this.saveToOriginalLocation.TabIndex = 7;
			this.saveToOriginalLocation.Text = "Save to original location";
			this.saveToOriginalLocation.CheckedChanged += new System.EventHandler(this.overwriteOriginals_CheckedChanged);
			// 
			// selectFolderList
			// 
			this.selectFolderList.Cursor = System.Windows.Forms.Cursors.Default;
			this.selectFolderList.HideZipFolders = true;
			this.selectFolderList.ImageIndex = -1;
			this.selectFolderList.Location = new System.Drawing.Point(15, 16);
			this.selectFolderList.Name = "selectFolderList";
			this.selectFolderList.OptimisticFiltering = false;
			this.selectFolderList.SelectedImageIndex = -1;
			this.selectFolderList.Size = new System.Drawing.Size(436, 299);
			this.selectFolderList.TabIndex = 0;
			this.selectFolderList.SelectedExplorerNodeChange += new SharpLibrary.WinControls.SelectedExplorerNodeChangeEventHandler(this.selectFolderList_SelectedExplorerNodeChange);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, -2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(559, 20);
			this.label1.TabIndex = 6;
			this.label1.Text = "Destination:";
			// 
			// pageFinish
			// 
			this.pageFinish.Controls.Add(this.pictureBox1);
			this.pageFinish.Controls.Add(this.label8);
			this.pageFinish.Controls.Add(this.summarySaveLocation);
			this.pageFinish.Controls.Add(this.label5);
			this.pageFinish.Controls.Add(this.label6);
			this.pageFinish.Controls.Add(this.label7);
			this.pageFinish.Controls.Add(this.summaryActionList);
			this.pageFinish.Controls.Add(this.summaryPhotoCount);
			this.pageFinish.Location = new System.Drawing.Point(17, 76);
			this.pageFinish.Name = "pageFinish";
			this.pageFinish.PageCaption = "";
			this.pageFinish.PageDescription = "Ready";
			this.pageFinish.Size = new System.Drawing.Size(665, 355);
			this.pageFinish.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(495, 41);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(125, 120);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(29, 149);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(380, 18);
			this.label8.TabIndex = 15;
			this.label8.Text = "Save location";
			// 
			// summarySaveLocation
			// 
			this.summarySaveLocation.Location = new System.Drawing.Point(29, 169);
			this.summarySaveLocation.Name = "summarySaveLocation";
			this.summarySaveLocation.Size = new System.Drawing.Size(628, 36);
			this.summarySaveLocation.TabIndex = 14;
			this.summarySaveLocation.Text = "C:\\";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label5.Location = new System.Drawing.Point(29, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(380, 18);
			this.label5.TabIndex = 13;
			this.label5.Text = "Click \'Finish\' to start work on multiple photos";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(29, 213);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(380, 18);
			this.label6.TabIndex = 13;
			this.label6.Text = "Actions to perform";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(29, 105);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(380, 18);
			this.label7.TabIndex = 13;
			this.label7.Text = "Photos selected";
			// 
			// summaryActionList
			// 
			this.summaryActionList.Location = new System.Drawing.Point(29, 233);
			this.summaryActionList.Name = "summaryActionList";
			this.summaryActionList.Size = new System.Drawing.Size(556, 85);
			this.summaryActionList.TabIndex = 13;
			// 
			// summaryPhotoCount
			// 
			this.summaryPhotoCount.Location = new System.Drawing.Point(29, 125);
			this.summaryPhotoCount.Name = "summaryPhotoCount";
			this.summaryPhotoCount.Size = new System.Drawing.Size(380, 18);
			this.summaryPhotoCount.TabIndex = 13;
			this.summaryPhotoCount.Text = "999";
			// 
			// cancel
			// 
			this.cancel.BackColor = System.Drawing.SystemColors.Control;
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(291, 532);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(51, 19);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// BatchWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(699, 486);
			this.ControlBox = false;
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.wizard);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BatchWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Work on Multiple Photos";
			this.wizard.ResumeLayout(false);
			this.pageChooseActions.ResumeLayout(false);
			this.pageChoosePhotos.ResumeLayout(false);
			this.pageChooseDesintation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.selectFolderList)).EndInit();
			this.pageFinish.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handling

		private void addAction_Click(object sender, System.EventArgs e)
		{
			AddAction();
		}

		private void removeAction_Click(object sender, System.EventArgs e)
		{
			RemoveAction();
		}

		private void RemoveAction()
		{
			actionsSelected.RemoveSelectedItems();
			// The move buttons need at least two actions to reorder, and Remove needs at least
			// one.
			if (actionsSelected.Items.Count < 2)
			{
				moveUpAction.Enabled = false;
				moveDownAction.Enabled = false;
			}
			if (actionsSelected.Items.Count == 0)
			{
				removeAction.Enabled = false;
			}
		}

		private void editAction_Click(object sender, System.EventArgs e)
		{
			EditAction();
		}

		/// <summary>
		/// Moving rows changes the order, and Finish copies actions into CommandList in that same
		/// order.
		/// </summary>
		private void moveUpAction_Click(object sender, System.EventArgs e)
		{
			actionsSelected.MoveSelectedItemsUp();
		}

		private void moveDownAction_Click(object sender, System.EventArgs e)
		{
			actionsSelected.MoveSelectedItemsDown();
		}

		private void actionsAvailable_DoubleClick(object sender, EventArgs e)
		{
			AddAction();
		}

		private void actionsSelected_DoubleClick(object sender, EventArgs e)
		{
			EditAction();
		}

		private void AddAction(AppCommand command)
		{
			if (command == null)
			{
				// Add selected actions.
				for (int n = 0; n < actionsAvailable.SelectedItems.Count; n++)
				{
					// Each add creates a fresh instance with CreateInstance, so adding the same
					// action twice gives two entries with separate settings. The added rows become
					// selected.
					AppCommand availableAction = (AppCommand) actionsAvailable.GetUserData(actionsAvailable.SelectedItems[n].Index);
					AppCommand newAction = availableAction.CreateInstance();
					actionsSelected.AddUserDataItem(actionsAvailable.SelectedItems[n].Text, newAction);
					actionsSelected.Items[actionsSelected.IndexOfUserData(newAction)].Selected = true;
				}
			}
			else
			{
				// A supplied command is added as it is, under its own display name, with no new
				// instance created.
				actionsSelected.AddUserDataItem(command.DisplayName, command);
				actionsSelected.Items[actionsSelected.IndexOfUserData(command)].Selected = true;
			}

			// Fix up buttons.
			if (actionsSelected.Items.Count > 1)
			{
				moveUpAction.Enabled = true;
				moveDownAction.Enabled = true;
			}
			if (actionsSelected.Items.Count > 0)
			{
				removeAction.Enabled = true;
			}
		}

		private void AddAction()
		{
			AddAction(null);
		}

		private void EditAction()
		{
			if (actionsSelected.SelectedItems.Count == 0)
			{
				return;
			}
			AppCommand action = (AppCommand) actionsSelected.GetUserData(actionsSelected.SelectedItems[0].Index);
			// The dialog result is ignored here. Whatever settings the dialog leaves stay on the
			// command.
			action.ShowUI(this);
		}

		private void pageChoosePhotos_Load(object sender, System.EventArgs e)
		{
			InitializePhotoSelectionPage(_selectedPhotos);	
		}

		private void pageChooseActions_Load(object sender, System.EventArgs e)
		{
			// Each list gets a single headerless column, 5 pixels narrower than the control.
			actionsAvailable.Columns.Add("", actionsAvailable.Width - 5, HorizontalAlignment.Left);
			actionsSelected.Columns.Add("", actionsSelected.Width - 5, HorizontalAlignment.Left);

			// Fill in available actions
			System.Collections.Generic.List<AppCommand> batchCommands = App.Command.GetBatchCommands();
			foreach(AppCommand command in batchCommands)
			{
				actionsAvailable.AddUserDataItem(command.DisplayName, command);
			}
			// The first available action is preselected, so double-clicking or pressing Add right
			// away has a target.
			actionsAvailable.Items[0].Selected = true;
		}

		private void addPhotos_Click(object sender, System.EventArgs e)
		{
			AddPhotos();
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			RemoveSelectedPhotos();
		}

		private void pictureList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				RemoveSelectedPhotos();
			}
		}

		private void pictureList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skipped during a bulk removal; RemoveSelectedPhotos refreshes the preview itself
				// afterward.
				if (_refreshDisabled)
				{
					return;
				}

				UpdatePictureListPreview();
			}
			catch(Exception error)
			{
				Log.Exception(error);
			}			
		}

		private void wizard_FinishButtonClick(object sender, System.EventArgs e)
		{
			// Go through the action list and create commands to be executed.
			for (int n = 0; n < actionsSelected.Items.Count; n++)
			{
				AppCommand command = (AppCommand)actionsSelected.GetUserData(n);
				_commandList.Add(command);
			}

			// The folder is saved to the configuration only when one was chosen. Saving to the
			// original location leaves the stored folder unchanged.
			if (_outputFolder != null)
			{
				Config.SetValue("Batch Output Directory", _outputFolder);
				Config.SaveSettings();
			}
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void wizard_CancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void newFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Every failure here is shown to the user as a message, including a missing
				// selected node.
				TreeNodeData td = (TreeNodeData)selectFolderList.SelectedNode.Tag;
				string dir = td.GetPath();
				// The default name offered in the dialog is the last part of the folder path
				// suggested for the selected directory.
				DirectoryInfo di = new DirectoryInfo(DefaultFile.GetNewPicturesFolder(dir,""));
				NewFolder form = new NewFolder(di.Name);
				form.ShowDialog(this);
				if (form.DialogResult == DialogResult.OK)
				{
					string newFolder = dir;
					// Example: dir "C:\Pics" and name "Trip" give "C:\Pics\Trip". A folder that
					// already exists is rejected before anything is created.
					if (!newFolder.EndsWith("\\")) { newFolder += "\\"; }
					newFolder += form.SelectedName;
					if (Directory.Exists(newFolder))
					{
						MessageBox.Show("The folder name '" + newFolder +"'entered already exists.", "New Folder Name");
						return;
					}
					
					Directory.CreateDirectory(newFolder);
					// The tree is re-rooted at the Desktop so the new folder appears in it, and
					// then the new folder is selected.
					selectFolderList.InsertRootFolder(SharpLibrary.Win32.ShellSpecialFolder.Desktop, true);
					selectFolderList.SetCurrentFolderEnsureVisibility(newFolder, true);
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("Could not create new folder.  " + error.Message, "New Folder Name");
			}
		}

		private void pageChooseDesintation_Load(object sender, System.EventArgs e)
		{
			// The warning that originals will be changed is shown only when the "Use Changed
			// Suffix" setting is true.
			bool showLabel = (bool) Config.GetValue("Use Changed Suffix");
			if (showLabel) { saveToOriginalLocationLabel.Visible = true; }
			else { saveToOriginalLocationLabel.Visible = false; }

			string dir = (string) Config.GetValue("Batch Output Directory");
			selectFolderList.SetCurrentFolderEnsureVisibility(dir, true);
		}

		private void pageChooseDesintation_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			summaryPhotoCount.Text = pictureList.Items.Count.ToString();
			summaryActionList.Text = "";
			// The display names are joined with ", " and there is no separator after the last one.
			// Example: two actions A and B give "A, B".
			for (int n=0;n < actionsSelected.Items.Count;n++)
			{
				AppCommand action = (AppCommand) actionsSelected.GetUserData(n);
				summaryActionList.Text += action.DisplayName;
				if (n < actionsSelected.Items.Count -1)
				{
					summaryActionList.Text += ", ";
				}
			}
			// A null folder means the photos are saved to the original location, so that phrase is
			// shown in place of a path.
			if (OutputFolder != null)
			{
				summarySaveLocation.Text = OutputFolder;
			}
			else
			{
				summarySaveLocation.Text = "Save photos to original location";
			}
		}


		private void selectFolderList_SelectedExplorerNodeChange(SharpLibrary.WinControls.ExplorerTree et, TreeNodeData tnd)
		{
			UpdateOutputFolder(tnd);
		}

		private void pageChoosePhotos_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Blocks moving forward with an empty photo list, whether it was emptied by filtering
			// or by the user.
			if (pictureList.Items.Count == 0)
			{
				MessageBox.Show("Please select photos before continuing.", Application.ProductName);
				e.Cancel = true;
				return;
			}
		}

		private void actionsSelected_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				RemoveAction();
			}		
		}

		private void actionsSelected_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit is enabled only when the selected action requires user input.
			editAction.Enabled = false;
			if (actionsSelected.SelectedItems.Count > 0)
			{
				AppCommand action = (AppCommand)actionsSelected.GetUserData(actionsSelected.SelectedItems[0].Index);
				if (action.RequiresUserInput)
				{
					editAction.Enabled = true;
				}
			}
		}

		private void overwriteOriginals_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateOutputFolder(null);
		}

		private void UpdateOutputFolder(TreeNodeData treedata)
		{
			// While the checkbox is checked, the folder tree and the New folder button are
			// disabled and the output folder stays null.
			if (saveToOriginalLocation.Checked)
			{
				_outputFolder = null;
				selectFolderList.HideSelection = true;
				selectFolderList.Enabled = false;
				newFolder.Enabled = false;
				selectedFolderDisplay.Text = "";
				return;
			}
			else
			{
				selectFolderList.Enabled = true;
				selectFolderList.HideSelection = false;
				newFolder.Enabled = true;
			}

			// When no node is passed in and none is selected, the output folder is left as it was.
			if (selectFolderList.SelectedNode == null && treedata == null)
			{
				return;
			}

			if (treedata == null)
			{
				treedata = (TreeNodeData) selectFolderList.SelectedNode.Tag;
			}
			// Example: node path "D:\Out" gives an output folder of "D:\Out\", while the label
			// shows "D:\Out".
			_outputFolder = treedata.GetPath() + "\\";
			selectedFolderDisplay.Text = treedata.GetPath();
		}
		#endregion
	}
}
