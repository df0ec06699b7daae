/*
 * Lets the user pick an icon for a category in a modal dialog and returns the choice as a bare
 * file name in IconPath. The constructor fills the General tab with the PNG files in
 * PhotoArchive.IconsFolder. It removes the Category tab unless the category is stored and has
 * photos, and that tab's thumbnails load only on its first visit. The Import and Category tabs
 * both turn a chosen picture into a 32x32 PNG written to IconsFolder: the Import tab does this in
 * browse_Click and the Category tab in ok_Click. Each selection change, import and tab change
 * calls ValidateUI, which enables OK only when the visible tab holds a choice.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;

using SharpLibrary.WinControls;
using Normero.PhotoFinale;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;

namespace Normero.PhotoFinale
{
	public class EditIcon : Form
	{
		#region Required Designer variables.
		
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors.

		/// <summary>
		/// Constructor.
		/// </summary>
		public EditIcon(CategoryInfo categoryInfo)
		{
			InitializeComponent();

			_photoCategory = categoryInfo;
			DirectoryInfo directoryInfo = new DirectoryInfo(PhotoArchive.IconsFolder);
            ListViewXP.TurnOnDoubleBuffering(generalListView);
			foreach (FileInfo fileInfo in directoryInfo.GetFiles("*.png"))
			{				
				Image image = Image.FromFile(fileInfo.FullName);
				// Adding with Color.White uses white as the transparency mask, and each picture is
				// scaled to the list's 32x32 size. The returned index links the item to its
				// picture.
				int ix = imageList.Images.Add(image, Color.White);
				ListViewItem item = new ListViewItem();
				item.ImageIndex = ix;
                // The Tag keeps the bare file name, which generalListView_SelectedIndexChanged
                // copies into IconPath.
                item.Tag = fileInfo.Name;
				generalListView.Items.Add(item);
			}

			// The category tab is offered only for a stored category (Id above zero) that has at
			// least one photo.
			if (_photoCategory != null && (_photoCategory.Id > 0))
			{
				// Here the photos are fetched only to count them, and the category tab fetches
				// them again on its first visit.
				_photoCategoryCollection = PhotoArchive.GetPhotos(_photoCategory);
				if (_photoCategoryCollection.Count > 0)
					_categoryExists = true;
			}

			if (!_categoryExists)
			{
				// After the tab is removed, the first tab is selected so that ValidateUI reads a
				// tab that still exists.
				tabControlEx1.TabPages.Remove(categoryTab);
				tabControlEx1.SelectedTabIndex = 0;
			}
			
			this.ValidateUI();
		}

        #endregion
		
		#region Initialize component.

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.tabControlEx1 = new SharpLibrary.WinControls.TabControlEx();
            this.generalTab = new SharpLibrary.WinControls.TabPageEx();
            this.generalListView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.categoryTab = new SharpLibrary.WinControls.TabPageEx();
            this.categoryIconBrowser = new Normero.PhotoFinale.ThumbBrowser();
            this.importTab = new SharpLibrary.WinControls.TabPageEx();
            this.browse = new System.Windows.Forms.Button();
            this.categoryIcon = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEx1)).BeginInit();
            this.tabControlEx1.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.categoryTab.SuspendLayout();
            this.importTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ok.BackColor = System.Drawing.SystemColors.Control;
            this.ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ok.Location = new System.Drawing.Point(507, 118);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(83, 26);
            this.ok.TabIndex = 0;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(507, 149);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(83, 26);
            this.cancel.TabIndex = 1;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlEx1.Controls.Add(this.generalTab);
            this.tabControlEx1.Controls.Add(this.categoryTab);
            this.tabControlEx1.Controls.Add(this.importTab);
            this.tabControlEx1.Location = new System.Drawing.Point(1, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.ShowClose = false;
            this.tabControlEx1.ShowFixedWidthTooltip = true;
            this.tabControlEx1.ShowIcon = false;
            this.tabControlEx1.Size = new System.Drawing.Size(506, 334);
            this.tabControlEx1.TabIndex = 5;
            this.tabControlEx1.TabPages.AddRange(new SharpLibrary.WinControls.TabPageEx[] {
            this.generalTab,
            this.categoryTab,
            this.importTab});
            this.tabControlEx1.TabsFitting = SharpLibrary.WinControls.TabsFitting.OneRow;
            this.tabControlEx1.TabsLocation = SharpLibrary.WinControls.TabsLocation.Top;
            this.tabControlEx1.Text = "tabControlEx1";
            this.tabControlEx1.SelectedTabChange += new SharpLibrary.WinControls.TabControlExTabChangeEventHandler(this.tabControlEx1_SelectedTabChange);
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.generalListView);
            this.generalTab.Location = new System.Drawing.Point(0, 25);
            this.generalTab.Name = "generalTab";
            this.generalTab.Size = new System.Drawing.Size(506, 309);
            this.generalTab.TabIndex = 0;
            this.generalTab.Title = "General";
            // 
            // generalListView
            // 
            this.generalListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalListView.LargeImageList = this.imageList;
            this.generalListView.Location = new System.Drawing.Point(16, 17);
            this.generalListView.Name = "generalListView";
            this.generalListView.Size = new System.Drawing.Size(472, 280);
            this.generalListView.TabIndex = 0;
            this.generalListView.SelectedIndexChanged += new System.EventHandler(this.generalListView_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // categoryTab
            // 
            this.categoryTab.Controls.Add(this.categoryIconBrowser);
            this.categoryTab.Location = new System.Drawing.Point(0, 25);
            this.categoryTab.Name = "categoryTab";
            this.categoryTab.Size = new System.Drawing.Size(506, 309);
            this.categoryTab.TabIndex = 0;
            this.categoryTab.Title = "Category";
            // 
            // categoryIconBrowser
            // 
            this.categoryIconBrowser.AllowDrop = true;
            this.categoryIconBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryIconBrowser.DisplayDetail = Normero.PhotoFinale.Base.DisplayDetail.SomeDetail;
            this.categoryIconBrowser.DragSource = "";
            this.categoryIconBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.categoryIconBrowser.Location = new System.Drawing.Point(16, 17);
            this.categoryIconBrowser.Name = "categoryIconBrowser";
            this.categoryIconBrowser.Photos = null;
            this.categoryIconBrowser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.categoryIconBrowser.Size = new System.Drawing.Size(472, 280);
            this.categoryIconBrowser.SkinColor = System.Drawing.Color.Empty;
            this.categoryIconBrowser.StackPhotos = true;
            this.categoryIconBrowser.TabIndex = 5;
            this.categoryIconBrowser.TabStop = true;
            this.categoryIconBrowser.ThumbScale = 7;
            this.categoryIconBrowser.ThumbSize = new System.Drawing.Size(105, 105);
            // 
            // importTab
            // 
            this.importTab.Controls.Add(this.browse);
            this.importTab.Controls.Add(this.categoryIcon);
            this.importTab.Controls.Add(this.panel1);
            this.importTab.Controls.Add(this.label2);
            this.importTab.Location = new System.Drawing.Point(0, 25);
            this.importTab.Name = "importTab";
            this.importTab.Size = new System.Drawing.Size(506, 309);
            this.importTab.TabIndex = 0;
            this.importTab.Title = "Import";
            // 
            // browse
            // 
            this.browse.BackColor = System.Drawing.SystemColors.Control;
            this.browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.browse.Location = new System.Drawing.Point(46, 96);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(90, 22);
            this.browse.TabIndex = 15;
            this.browse.Text = "Browse...";
            this.browse.Click += new System.EventHandler(this.browse_Click);
            // 
            // categoryIcon
            // 
            this.categoryIcon.BackColor = System.Drawing.Color.DarkGray;
            this.categoryIcon.Location = new System.Drawing.Point(53, 147);
            this.categoryIcon.Name = "categoryIcon";
            this.categoryIcon.Size = new System.Drawing.Size(32, 32);
            this.categoryIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.categoryIcon.TabIndex = 14;
            this.categoryIcon.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(46, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(47, 41);
            this.panel1.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(44, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(387, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Import a custom icon";
            // 
            // EditIcon
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(606, 335);
            this.Controls.Add(this.tabControlEx1);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditIcon";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Icon";
            this.Closed += new System.EventHandler(this.EditIcon_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEx1)).EndInit();
            this.tabControlEx1.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.categoryTab.ResumeLayout(false);
            this.importTab.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		
		/// <summary>
		/// The OK button's DialogResult is None, so the result is set here only after any needed
		/// icon file has been written.
		/// </summary>
		private void ok_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the category tab writes a file here; the general and import tabs have
				// already set IconPath in their own handlers.
				if (this.tabControlEx1.SelectedTab.Name == "categoryTab")
				{
					// ValidateUI enables OK on this tab only when at least one photo is selected,
					// so index 0 exists.
					string sourcePath = categoryIconBrowser.SelectedPhotos[0].FileInfo.FullName;
					// IconsFolder is joined by plain concatenation, so it must already end with a
					// directory separator.
					string destinationPath = PhotoArchive.IconsFolder + Path.GetFileNameWithoutExtension(sourcePath) + ".png";
					// For a source photo named beach.jpg, the candidate is IconsFolder plus
					// beach.png, and DefaultFile.GetUnusedFileName settles the name that is
					// actually written.
					destinationPath = DefaultFile.GetUnusedFileName(destinationPath);

					// The picture is first resized to 30x30, and CopyWithMargin then brings it to
					// 32x32, the size of the stock icons in imageList.
					Poly.ConvertAndResize(sourcePath, destinationPath, new Size(30,30), 95);

					// Image.FromFile keeps the file locked until the image is disposed, so the
					// source must be disposed before the copy is saved over the same path.
					Image image = Image.FromFile(destinationPath);
					Image destinationImage = ImageUtil.CopyWithMargin(image, new Size(32,32));
					image.Dispose();
					destinationImage.Save(destinationPath, ImageFormat.Png);
					destinationImage.Dispose();
					// Only the file name is stored, in the same form as the Tags of the General
					// tab items.
					this.IconPath = Path.GetFileName(destinationPath);
				}

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception x)
			{
				// On failure the error is only logged, and the dialog stays open with its result
				// unchanged.
				Log.Exception(x);
			}
		}

		/// <summary>
		/// IconPath may already hold a choice from a tab when Cancel is pressed, so it is
		/// meaningful only after an OK result.
		/// </summary>
		private void cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel; 
			this.Close();
		}

		/// <summary>
		/// This runs the same conversion as the category branch of ok_Click, but at once. The
		/// imported PNG therefore stays in IconsFolder even if the dialog is later cancelled.
		/// </summary>
		private void browse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Title = "Select Image for Category Icon";
			fileDialog.ValidateNames = true;
			fileDialog.AddExtension = true;
			fileDialog.CheckFileExists = true;
			fileDialog.CheckPathExists = true;
			fileDialog.Multiselect = false;
			fileDialog.Filter = FileFormat.ReadableFilter;
			fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			// Any result other than OK leaves IconPath, the preview and the import flag unchanged.
			DialogResult result = fileDialog.ShowDialog(this);
			if (result != DialogResult.OK)
				return;

			string destinationPath = PhotoArchive.IconsFolder + Path.GetFileNameWithoutExtension(fileDialog.FileName) + ".png";
			destinationPath = DefaultFile.GetUnusedFileName(destinationPath);

			Poly.ConvertAndResize(fileDialog.FileName, destinationPath, new Size(30,30), 95);

			Image image = Image.FromFile(destinationPath);
			Image destinationImage = ImageUtil.CopyWithMargin(image, new Size(32,32));
			image.Dispose();
			destinationImage.Save(destinationPath, ImageFormat.Png);
			destinationImage.Dispose();
			this.IconPath = Path.GetFileName(destinationPath);

			// The 32x32 preview box shows the new icon at its real size.
			this.categoryIcon.Image = CategoryInfo.IconFromPath(this.IconPath);

			// This flag is reached only after the PNG has been written, so a failed import leaves
			// OK disabled on this tab.
			_iconImported = true;
			this.ValidateUI();
		}

		private void generalListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.generalListView.SelectedItems.Count == 0)
			{
				// Clearing the selection also clears the choice, which disables OK.
				this.IconPath = null;
			}
			else
			{    
				// ListView allows several selected items by default, and only the first one
				// counts.
				ListViewItem item = this.generalListView.SelectedItems[0];
				this.IconPath = (string) item.Tag;
			}

			this.ValidateUI();
		}

        private void tabControlEx1_SelectedTabChange(SharpLibrary.WinControls.TabPageEx page)
        {
            // Photos are loaded into the browser on the first visit only, and never for a category
            // without photos.
            if (page.Name == "categoryTab" && !_categoryTabInitialized && _categoryExists)
            {
                _categoryTabInitialized = true;

				// Load Category Files
				this.categoryIconBrowser.DisplayDetail = DisplayDetail.PhotoOnly;
				this.categoryIconBrowser.ThumbScale = 8;
                this.categoryIconBrowser.SelectionChanged += new Normero.PhotoFinale.ThumbBrowser.SelectionChangedEventHandler(categoryIconBrowser_SelectionChanged);
                this.categoryIconBrowser.Photos = new PhotoCollection();
				this.categoryIconBrowser.BackColor = Color.White;

				_photoCategoryCollection = PhotoArchive.GetPhotos(_photoCategory);
				this.categoryIconBrowser.Photos = _photoCategoryCollection;
				// DoEvents lets pending window messages run before the browser is invalidated and
				// repainted.
				Application.DoEvents();
				this.categoryIconBrowser.InvalidateDisplay();
				this.categoryIconBrowser.Refresh();
            }

            this.ValidateUI();
        }

		/// <summary>
		/// The tabs are tested in turn, and the first one that matches enables OK; if none matches,
		/// OK is disabled. For example, on the import tab before any successful Browse,
		/// _iconImported is false. All three tests then fail and OK stays disabled, even if
		/// IconPath was set on the General tab.
		/// </summary>
		private void ValidateUI()
		{
			if (this.tabControlEx1.SelectedTab.Name == "generalTab" && generalListView.SelectedItems.Count != 0)
			{
				ok.Enabled = true;
				return;
			}
			if (this.tabControlEx1.SelectedTab.Name == "categoryTab" && _categoryExists && categoryIconBrowser.SelectedPhotos.Count > 0)
			{
				ok.Enabled = true;
				return;
			}
			if (this.tabControlEx1.SelectedTab.Name == "importTab" && _iconImported && IconPath != null)
			{
				ok.Enabled = true;
				return;
			}
			ok.Enabled = false;
		}

		private void categoryListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (generalListView.SelectedItems.Count == 0)
			{
				IconPath = null;
			}
			else
			{    
				ListViewItem item = generalListView.SelectedItems[0];
				IconPath = (string) item.Tag;
			}

			this.ValidateUI();
		}

        /// <summary>
        /// The category tab gets its OK state from this handler, which rechecks it whenever the
        /// thumbnail selection changes.
        /// </summary>
        private bool categoryIconBrowser_SelectionChanged(PhotoInfo photoInfo)
        {
            this.ValidateUI();
            return true;
        }

        private void EditIcon_Closed(object sender, System.EventArgs e)
        {
            // Background drawing is stopped before the browser is disposed.
            this.categoryIconBrowser.StopBackgroundDrawing();
            this.categoryIconBrowser.Dispose();
        }

        #region Private/Protected/Internal Members.

        #region Fields.

        private Button ok;
        private Button cancel;
		private TabControlEx tabControlEx1;
		private TabPageEx generalTab;
		private ListView generalListView;
		private ImageList imageList;
		private TabPageEx categoryTab;
		private TabPageEx importTab;
		private PictureBox categoryIcon;
		private Panel panel1;
		private Label label2;
		private Button browse;

        /// <summary>
        /// This is the category being edited and may be null, in which case the category tab is
        /// removed.
        /// </summary>
        private CategoryInfo _photoCategory = null;

        /// <summary>
        /// Set on the first visit to the category tab so that its photos load only once.
        /// </summary>
        private bool _categoryTabInitialized = false;
        /// <summary>
        /// True only for a stored category with photos. It decides whether the category tab is kept
        /// and whether that tab can enable OK.
        /// </summary>
        private bool _categoryExists = false;
		/// <summary>
		/// Set only after an import has written its PNG, and ValidateUI requires it on the import
		/// tab.
		/// </summary>
		private bool _iconImported = false;
        private PhotoCollection _photoCategoryCollection = null;
        private ThumbBrowser categoryIconBrowser;
		
        /// <summary>
        /// This holds a bare file name inside IconsFolder, never a full path.
        /// </summary>
        public string IconPath = null;

		#endregion

		#endregion
	}
}
