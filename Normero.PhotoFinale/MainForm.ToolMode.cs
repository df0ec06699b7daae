/*
 * Switches the main window between normal browsing and a set of editing tools (red eye, crop,
 * straighten, clip art, picture-in-picture, text, print, create project), and handles saving
 * copies of web album photos. EnterToolMode checks the request, gathers any input image or project
 * category through dialogs, then calls ExitToolMode to remove the previous tool before building
 * the new tool's panel in toolPanelContainer. Every tool panel's close or cancel event leads back
 * to ExitToolMode, which uses _toolMode to decide which panel to remove and dispose, then resets
 * the mode to Main. The fields _toolMode, toolInputImage, the panel fields and _createTemplateView
 * carry state between the two methods. The remaining handlers cover undo and redo through
 * CommandStack, wallpaper, menu marking and simple menu forwarding.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs every check and dialog before touching the current tool, so any cancel or missing
        /// photo returns with the old tool still showing. An exception at any step is logged, the
        /// window is returned to the main panel and the message is shown to the user.
        /// </summary>
        public void EnterToolMode(ToolMode mode)
        {
            try
            {
                // Only Create mode replaces this default, and only for the two account names
                // tested below.
                SpecialProjectCategory category = SpecialProjectCategory.AlbumPages;
                // Stays null for every mode except AddClipArt and AddPictureInPicture, which set
                // it from a dialog.
                System.Drawing.Image newToolInputImage = null;
                this.NavigationControl.HidePopups();

                // The tip dialog is shown before the loaded-photo check below, so it can appear
                // even when red eye entry then stops for lack of a photo.
                if (mode == ToolMode.RedEye && !(bool)Config.GetValue("Dont Show Multi Photo Tip"))
                {
                    BatchNotify notify = new BatchNotify("Automatic Red Eye Removal");
                    notify.ShowDialog();
                }

                // Only these five modes need a photo in the viewer; Print, Create, Straighten and
                // Edit go ahead without this check.
                if (mode == ToolMode.AddText || mode == ToolMode.AddClipArt || mode == ToolMode.AddPictureInPicture || mode == ToolMode.Crop || mode == ToolMode.RedEye)
                {
                    if (!_viewer.ImageLoaded)
                    {
                        MessageBox.Show(this, "Please select a photo before using this feature.", Application.ProductName);
                        return;
                    }
                }

                if (mode == ToolMode.AddText || mode == ToolMode.AddClipArt || mode == ToolMode.AddPictureInPicture || mode == ToolMode.Crop || mode == ToolMode.RedEye)
                {
                    // For a photo from a web album the user is offered a local copy; whatever the
                    // answer, entry into the tool continues afterwards.
                    if (_viewer.PhotoInfo.Remote)
                    {
                        PromptWebPhotoDownload();
                    }
                }

                if (mode == ToolMode.AddClipArt)
                {
                    ClipArtBrowser browser = new ClipArtBrowser();
                    if (browser.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The clip art image comes from storage, looked up by the id of the row the
                    // browser returned.
                    Normero.Storage.Photo clipArt = new Normero.Storage.Photo((Normero.Platform.EntityKey)browser.PhotoRow.idPhoto, 0);
                    newToolInputImage = clipArt.Image;
                }

                if (mode == ToolMode.AddPictureInPicture)
                {
                    // The extender field is set up before the file dialog opens; ExitToolMode sets
                    // it back to null.
                    _fileDialogExtender = new Normero.PhotoFinale.Controls.FileDialogExtender();
                    _fileDialogExtender.DialogViewType = Normero.PhotoFinale.Controls.FileDialogExtender.DialogViewTypes.Thumbnails;
                    _fileDialogExtender.Enabled = true;

                    OpenFileDialog openDialog = new OpenFileDialog();
                    openDialog.Title = "Add a photo or clipart on top of your existing photo";
                    openDialog.Filter = FileFormat.ReadableFilter;
                    openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                    if (openDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // An image from Image.FromFile keeps its file open until disposed;
                    // ExitToolMode disposes toolInputImage when leaving AddPictureInPicture.
                    newToolInputImage = System.Drawing.Image.FromFile(openDialog.FileName);
                }

                if (mode == ToolMode.Create)
                {
                    // Only these two account names get the project category picker, where
                    // cancelling aborts entry; every other account always gets album pages.
                    if (App.Data.Brand.AccountName == "9998" || App.Data.Brand.AccountName == "1111")
                    {
                        CreateForm createForm = new CreateForm();
                        if (createForm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        category = createForm.SpecialProjectCategory;
                    }
                    else
                    {
                        category = SpecialProjectCategory.AlbumPages;
                    }
                }

                // ExitToolMode must run while _toolMode still holds the old mode, because it picks
                // the panel to remove from that value.
                ExitToolMode();
                // The new image is stored only after ExitToolMode, which disposes the old
                // toolInputImage when leaving clip art or picture-in-picture; storing it first
                // would dispose the image just chosen.
                if (newToolInputImage != null)
                {
                    toolInputImage = newToolInputImage;
                }
                _toolMode = mode;

                // The main tool panel is hidden while a tool panel takes its place; ExitToolMode
                // shows it again and restores the container width.
                if (mainToolPanel != null)
                {
                    mainToolPanel.Visible = false;
                }

                switch (mode)
                {
                    // Print and Create hide the previous and next buttons and reset the caption;
                    // ExitToolMode shows the buttons again and calls SetCaptionText.
                    case ToolMode.Print:
                        this.Text = Application.ProductName;
                        previous.Visible = false;
                        next.Visible = false;
                        printPanel = new PrintPanel(viewerPanel, _viewer);
                        printPanel.SetSkin(_skinColor, _skinTexture);
                        thumbSlider.BackColor = _skinColor;
                        printPanel.Close += new PrintPanel.CloseEventHandler(printPanel_Close);
                        toolPanelContainer.Width = printPanel.Width;
                        toolPanelContainer.Controls.Add(printPanel);
                        printPanel.AddPreviewPhoto(_viewer.PhotoInfo);
                        break;

                    case ToolMode.Create:
                        if (mode == ToolMode.Create)
                        {
                            this.Text = Application.ProductName;
                            previous.Visible = false;
                            next.Visible = false;
                            // The template view fills viewerPanel and is brought to the front,
                            // covering the photo viewer until ExitToolMode removes and disposes
                            // it.
                            _createTemplateView = new Normero.PhotoFinale.Templating.TemplateView();
                            if (App.Data.CoreCheck.IsTrial)
                            {
                                _createTemplateView.WatermarkText = "Photo Finale Premium Available at www.photo-vendor.example";
                            }
                            viewerPanel.Controls.Add(_createTemplateView);
                            _createTemplateView.Location = new Point(18, 17);
                            _createTemplateView.Dock = DockStyle.Fill;
                            _createTemplateView.Name = "_templateView";
                            _createTemplateView.BringToFront();
                            // The panel works on the template view and starts with the category
                            // chosen earlier, which is album pages unless the picker set another.
                            createPanel = new CreatePanel(_createTemplateView, category);
                            createPanel.SetSkin(_skinColor, _skinTexture);
                            thumbSlider.BackColor = _skinColor;
                            // Saving and cancelling are handled separately: a save can go on into
                            // print, email or web sharing, a cancel only leaves the tool.
                            createPanel.ProjectSaved += new CreatePanel.ProjectSavedEventHandler(createPanel_ProjectSaved);
                            createPanel.ProjectCancelled += new CreatePanel.ProjectCancelledEventHandler(createPanel_ProjectCancelled);
                            toolPanelContainer.Width = createPanel.Width;
                            toolPanelContainer.Controls.Add(createPanel);
                        }
                        break;

                    case ToolMode.RedEye:
                        redeyePanel = new RedEyePanel(_viewer);
                        redeyePanel.Close += new RedEyePanel.CloseEventHandler(redeyePanel_Close);
                        toolPanelContainer.Width = redeyePanel.Width;
                        toolPanelContainer.Controls.Add(redeyePanel);
                        // The zoom toolbar is turned on only for red eye; ExitToolMode turns it
                        // off for every mode.
                        _viewer.EnableZoomToolBar = true;
                        break;

                    case ToolMode.Crop:
                        cropPanel = new CropPanel(_viewer);
                        cropPanel.Close += new CropPanel.CloseEventHandler(cropPanel_Close);
                        cropPanel.StatusInfoChanged += new CropPanel.StatusInfoChangedEventHandler(StatusInfoChanged);
                        toolPanelContainer.Width = cropPanel.Width;
                        toolPanelContainer.Controls.Add(cropPanel);
                        cropPanel.ShowSelection();
                        break;

                    case ToolMode.Straighten:
                        _straightenPanel = new StraightenPanel(_viewer);
                        // The crop close handler is reused here; like every close handler in this
                        // class it only calls ExitToolMode, which then removes the straighten
                        // panel because _toolMode is Straighten.
                        _straightenPanel.Close += new StraightenPanel.CloseEventHandler(cropPanel_Close);
                        toolPanelContainer.Width = _straightenPanel.Width;
                        toolPanelContainer.Controls.Add(_straightenPanel);
                        _straightenPanel.ShowSelection();
                        break;

                    case ToolMode.AddClipArt:
                        // The panel gets the image chosen in the clip art browser; that image is
                        // disposed by ExitToolMode, not by this method.
                        addClipArtPanel = new AddClipArtPanel(_viewer, toolInputImage);
                        addClipArtPanel.Close += new AddClipArtPanel.CloseEventHandler(addClipArtPanel_Close);
                        addClipArtPanel.StatusInfoChanged += new AddClipArtPanel.StatusInfoChangedEventHandler(StatusInfoChanged);
                        toolPanelContainer.Width = addClipArtPanel.Width;
                        toolPanelContainer.Controls.Add(addClipArtPanel);
                        break;

                    case ToolMode.AddPictureInPicture:
                        addPictureInPicturePanel = new AddPictureInPicturePanel(_viewer, toolInputImage);
                        addPictureInPicturePanel.Close += new AddPictureInPicturePanel.CloseEventHandler(addPictureInPicturePanel_Close);
                        addPictureInPicturePanel.StatusInfoChanged += new AddPictureInPicturePanel.StatusInfoChangedEventHandler(StatusInfoChanged);
                        toolPanelContainer.Width = addPictureInPicturePanel.Width;
                        toolPanelContainer.Controls.Add(addPictureInPicturePanel);
                        break;

                    case ToolMode.AddText:
                        addTextPanel = new AddTextPanel(_viewer);
                        addTextPanel.Close += new AddTextPanel.CloseEventHandler(addTextPanel_Close);
                        addTextPanel.StatusInfoChanged += new AddTextPanel.StatusInfoChangedEventHandler(StatusInfoChanged);
                        toolPanelContainer.Width = addTextPanel.Width;
                        toolPanelContainer.Controls.Add(addTextPanel);
                        // Focus goes to the text panel so typing can start at once.
                        addTextPanel.Focus();
                        break;

                    // Edit has no panel of its own; the second ExitToolMode leaves _toolMode at
                    // Main instead of Edit.
                    case ToolMode.Edit:
                        ExitToolMode();
                        break;
                }

                // Lets pending window messages run so the new panel is laid out and painted before
                // the method returns.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Exiting here removes any half-built panel and puts the window back to the main
                // panel before the error is shown.
                Log.Exception("Enter Tool Mode - " + ex.ToString());
                ExitToolMode();
                MessageBox.Show("Enter Tool Mode - " + ex.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Downloads the viewer's remote photo into a fixed folder under My Pictures, registers it
        /// in the archive and selects it in the thumbnail browser. Any failure during the download
        /// is logged and not shown; the busy form and storage photo are released in the finally
        /// block either way.
        /// </summary>
        private void PromptWebPhotoDownload()
        {
            DialogResult result = MessageBox.Show(this, "You are viewing a photo from a web album.  Download a copy to edit?", Application.ProductName, MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return;
            }

            Normero.Storage.Photo photo = null;
            BusyForm busyForm = null;
            try
            {
                try
                {
                    busyForm = new BusyForm("Downloading photo");
                    busyForm.Show();
                    // Lets the busy form paint before the download blocks the UI thread.
                    Application.DoEvents();

                    // The folder is registered with the archive before the file exists, so the
                    // downloaded photo can be added to it below.
                    string directory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\PF Web Download\\";
                    PhotoFolder folder = new PhotoFolder(directory);
                    PhotoArchive.AddFolder(folder);

                    // The target name is built from the folder and the remote photo's own file
                    // name and passed through GetUnusedFileName before the move.
                    string fileName = DefaultFile.GetUnusedFileName(directory + _viewer.PhotoInfo.FileName);
                    // The remote key is cast to int before being turned into an EntityKey.
                    photo = new Normero.Storage.Photo((Normero.Platform.EntityKey)(int)_viewer.PhotoInfo.RemotePhotoKey, 0);
                    string downloadedFile = photo.Download();
                    // Download returns a path to a local file, which is moved, not copied, to the
                    // chosen name.
                    File.Move(downloadedFile, fileName);

                    PhotoInfo photoInfo = new PhotoInfo(fileName);
                    // The new photo is tagged with category 103, the same category selected in the
                    // navigation control below so the photo shows up there.
                    photoInfo.AddCategory(103);
                    folder.Add(photoInfo, true, true);
                    PhotoArchive.SaveFolders();

                    this.NavigationControl.ActiveGroup = this.NavigationControl.LibraryPanelIndex;
                    this.NavigationControl.SelectCategory(103);
                    _thumbBrowser.SetSingleSelectedPhoto(photoInfo, true);
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the user gets no message, and the finally block
                    // still disposes the photo and closes the busy form.
                    Log.Exception(ex);
                }
            }
            finally
            {
                if (photo != null)
                {
                    photo.Dispose();
                }
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        /// <summary>
        /// Like PromptWebPhotoDownload, but the user picks the target name and the file is saved in
        /// the original photo's format.
        /// </summary>
        private void SaveWebPhoto()
        {
            DialogResult result = MessageBox.Show(this, "This is a web album photo.  Download and save a copy?", Application.ProductName, MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return;
            }

            Normero.PhotoFinale.Controls.SaveFileDialog saveDialog = new Normero.PhotoFinale.Controls.SaveFileDialog();
            saveDialog.FileName = _viewer.PhotoInfo.FileName;
            saveDialog.OverwritePrompt = true;
            // The format is taken from the web photo's file name, and the save dialog's filter
            // limits the choice to that format.
            FileFormatInfo formatInfo = FileFormat.FromPath(_viewer.PhotoInfo.FileName);
            saveDialog.Filter = formatInfo.Filter;

            if (DialogResult.OK == saveDialog.ShowDialog(this))
            {
                Normero.Storage.Photo photo = null;
                BusyForm busyForm = null;
                try
                {
                    try
                    {
                        busyForm = new BusyForm("Downloading photo");
                        busyForm.Show();
                        Application.DoEvents();

                        // The name is kept as the user confirmed it, before its extension is
                        // forced to match the original format.
                        string confirmedFileName = saveDialog.FileName;
                        // For example, a user who enters "beach.png" for a JPEG photo gets a name
                        // ending in the JPEG extension, which no longer equals confirmedFileName.
                        saveDialog.FileName = Path.ChangeExtension(saveDialog.FileName, formatInfo.Extension);
                        string directory = Path.GetDirectoryName(saveDialog.FileName);
                        PhotoFolder folder = new PhotoFolder(directory);
                        PhotoArchive.AddFolder(folder);

                        photo = new Normero.Storage.Photo((Normero.Platform.EntityKey)(int)_viewer.PhotoInfo.RemotePhotoKey, 0);
                        string downloadedFile = photo.Download();
                        // Only the name the dialog asked about replacing is replaced.
                        if (File.Exists(saveDialog.FileName) && saveDialog.FileName == confirmedFileName)
                        {
                            File.Delete(saveDialog.FileName);
                        }
                        // File.Move throws if the target already exists, which happens when a
                        // changed extension points at an existing file; the inner catch then logs
                        // it.
                        File.Move(downloadedFile, saveDialog.FileName);

                        PhotoInfo photoInfo = new PhotoInfo(saveDialog.FileName);
                        // Tagged and selected with category 103, as in PromptWebPhotoDownload.
                        photoInfo.AddCategory(103);
                        folder.Add(photoInfo, true, true);
                        PhotoArchive.SaveFolders();

                        this.NavigationControl.ActiveGroup = this.NavigationControl.LibraryPanelIndex;
                        this.NavigationControl.SelectCategory(103);
                        _thumbBrowser.SetSingleSelectedPhoto(photoInfo, true);
                    }
                    catch (Exception ex)
                    {
                        Log.Exception(ex);
                    }
                }
                finally
                {
                    if (photo != null)
                    {
                        photo.Dispose();
                    }
                    if (busyForm != null)
                    {
                        busyForm.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Downloads every photo selected in the thumbnail browser into a folder the user picks,
        /// adding each to the archive with category 1. It has no catch block, so an exception ends
        /// the loop and, after the finally block releases the current photo and closes the progress
        /// form, passes on to the caller.
        /// </summary>
        private void SaveMultipleWebPhotos()
        {
            int index = 0;
            int count = _thumbBrowser.SelectedPhotos.Count;
            // The count in the question is taken once here and is also the divisor for the
            // progress bar.
            if (DialogResult.No == MessageBox.Show(this, "Download and save a copy of these " + count + " web album photos?", Application.ProductName, MessageBoxButtons.YesNo))
            {
                return;
            }

            SelectDirectory selectDirectory = new SelectDirectory();
            selectDirectory.OnlyFilesystem = true;
            // The line of underscores is part of the text shown in the folder dialog.
            string description = "Select a Folder to Download Web Photos to\n";
            description += "____________________________________________________________\n";
            selectDirectory.DescriptionText = description;

            if (DialogResult.OK == selectDirectory.ShowDialog(this))
            {
                Normero.Storage.Photo photo = null;
                BusyProgressForm progressForm = null;
                try
                {
                    progressForm = new BusyProgressForm("");
                    progressForm.Text = "Downloading web photos...";
                    progressForm.Show();
                    Application.DoEvents();

                    // The chosen folder is registered with the archive before any file is moved
                    // into it.
                    PhotoFolder folder = new PhotoFolder(selectDirectory.DirectoryPathOut);
                    PhotoArchive.AddFolder(folder);

                    foreach (PhotoInfo selected in _thumbBrowser.SelectedPhotos)
                    {
                        // Each name is the folder's Directory followed by the remote photo's file
                        // name, run through GetUnusedFileName.
                        string fileName = DefaultFile.GetUnusedFileName(folder.Directory + selected.FileName);
                        // The previous storage photo is disposed before the next is created, so
                        // only one is open at a time; the last is disposed in the finally block.
                        if (photo != null)
                        {
                            photo.Dispose();
                        }
                        photo = new Normero.Storage.Photo((Normero.Platform.EntityKey)(int)selected.RemotePhotoKey, 0);
                        string downloadedFile = photo.Download();
                        File.Move(downloadedFile, fileName);

                        PhotoInfo photoInfo = new PhotoInfo(fileName);
                        photoInfo.AddCategory(1);
                        folder.Add(photoInfo, true, true);
                        // Progress is set before index is incremented, so with 4 photos the bar
                        // reads 0, 0.25, 0.5 and 0.75.
                        progressForm.Progress = (float)index / (float)count;
                        index++;
                    }

                    // The archive is saved once after the loop, not after each photo.
                    PhotoArchive.SaveFolders();
                    this.NavigationControl.ActiveGroup = this.NavigationControl.LibraryPanelIndex;
                    this.NavigationControl.SelectCategory(1);
                    // Reselects the first photo of the browser's current selection.
                    _thumbBrowser.SetSingleSelectedPhoto(_thumbBrowser.SelectedPhotos[0], true);
                }
                finally
                {
                    if (photo != null)
                    {
                        photo.Dispose();
                    }
                    if (progressForm != null)
                    {
                        progressForm.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Removes and disposes the panel of the tool named by _toolMode, restores the main panel,
        /// the navigation buttons and the caption where needed, and sets the mode back to Main.
        /// EnterToolMode calls it before building a new tool and after any error, and every tool
        /// close handler calls it.
        /// </summary>
        private void ExitToolMode()
        {
            // The file dialog extender set up for picture-in-picture is dropped whatever the mode.
            _fileDialogExtender = null;

            // The container width is restored from the main panel, undoing the width set for the
            // tool panel.
            if (mainToolPanel != null)
            {
                toolPanelContainer.Width = mainToolPanel.Width;
                mainToolPanel.Visible = true;
            }

            previous.Visible = true;
            next.Visible = true;
            // The zoom toolbar is turned off for every mode, matching red eye being the only mode
            // that turns it on.
            _viewer.EnableZoomToolBar = false;

            // _toolMode still holds the mode being left here; it is reset only at the end.
            switch (_toolMode)
            {
                case ToolMode.RedEye:
                    if (redeyePanel != null)
                    {
                        toolPanelContainer.Controls.Remove(redeyePanel);
                        redeyePanel.Dispose();
                    }
                    break;

                case ToolMode.Crop:
                    if (cropPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(cropPanel);
                        cropPanel.Dispose();
                    }
                    break;

                case ToolMode.Straighten:
                    if (_straightenPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(_straightenPanel);
                        _straightenPanel.Dispose();
                    }
                    break;

                case ToolMode.AddClipArt:
                    if (addClipArtPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(addClipArtPanel);
                        addClipArtPanel.Dispose();
                        // The tool's input image is disposed only when its panel existed,
                        // alongside the panel that used it.
                        if (toolInputImage != null)
                        {
                            toolInputImage.Dispose();
                        }
                    }
                    break;

                case ToolMode.AddPictureInPicture:
                    if (addPictureInPicturePanel != null)
                    {
                        toolPanelContainer.Controls.Remove(addPictureInPicturePanel);
                        addPictureInPicturePanel.Dispose();
                        if (toolInputImage != null)
                        {
                            toolInputImage.Dispose();
                        }
                    }
                    break;

                case ToolMode.AddText:
                    if (addTextPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(addTextPanel);
                        addTextPanel.Dispose();
                    }
                    break;

                case ToolMode.Print:
                    if (printPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(printPanel);
                        printPanel.Dispose();
                    }
                    // Print and Create replaced the caption with the plain product name on entry;
                    // this puts back the caption with the photo name.
                    SetCaptionText();
                    break;

                case ToolMode.Create:
                    if (createPanel != null)
                    {
                        toolPanelContainer.Controls.Remove(createPanel);
                        createPanel.Dispose();
                    }
                    if (_createTemplateView != null)
                    {
                        // The template view is removed from viewerPanel, hidden and disposed, and
                        // the field is cleared so the next Create builds a new one.
                        if (viewerPanel.Controls.Contains(_createTemplateView))
                        {
                            viewerPanel.Controls.Remove(_createTemplateView);
                        }
                        _createTemplateView.Visible = false;
                        _createTemplateView.Dispose();
                        _createTemplateView = null;
                    }
                    SetCaptionText();
                    break;
            }

            // Resetting the mode last keeps the switch above working on the tool being left.
            _toolMode = ToolMode.Main;
            UpdateStatusBar();
        }

        /// <summary>
        /// Builds the window caption from the product name, with " Quick Start" added for that
        /// package, and for a loaded photo a "  -  " separator and either the full path or the name
        /// run through StringUtil.ToNiceCasing, depending on the "Full Path in Titlebar" setting.
        /// With no photo loaded the caption is the product name alone. Errors are logged and leave
        /// the caption unchanged.
        /// </summary>
        private void SetCaptionText()
        {
            try
            {
                string suffix = "";
                string productName = Application.ProductName;
                if (App.Data.Package == Package.QuickStart)
                {
                    productName += " Quick Start";
                }

                if (_viewer.PhotoInfo != null)
                {
                    bool fullPath = (bool)Config.GetValue("Full Path in Titlebar");
                    if (fullPath)
                    {
                        suffix = "  -  " + _viewer.PhotoInfo.FullPathDisplayString;
                    }
                    else
                    {
                        suffix = "  -  " + StringUtil.ToNiceCasing(_viewer.PhotoInfo.Name);
                    }
                }

                string caption = productName + suffix;
                this.Text = caption;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void printPanel_Close()
        {
            ExitToolMode();
        }

        /// <summary>
        /// Runs after the create panel saves a project: leaves the tool, shows category 105 in the
        /// library, selects the saved photo, then carries out the action the user chose.
        /// </summary>
        private void createPanel_ProjectSaved()
        {
            // The action and photo are read before ExitToolMode, which disposes createPanel.
            ProjectAction action = createPanel.ProjectAction;
            PhotoInfo photoInfo = createPanel.PhotoInfo;
            ExitToolMode();

            this.NavigationControl.ActiveGroup = this.NavigationControl.LibraryPanelIndex;
            this.NavigationControl.SelectCategory(105);
            // The archive is queried again so the saved project can be found and selected in the
            // browser.
            PhotoArchive.Query();
            _waitingToLoadItem = false;
            _thumbBrowser.SetSingleSelectedPhoto(photoInfo, true);

            switch (action)
            {
                case ProjectAction.Print:
                    // Print reopens a tool mode right after the create mode was left.
                    EnterToolMode(ToolMode.Print);
                    return;
                case ProjectAction.EMail:
                    EMail();
                    return;
                case ProjectAction.WebShare:
                    this.NavigationControl.AddWebAlbumRawSelection();
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Each close or cancel handler only calls ExitToolMode, which removes whichever panel
        /// _toolMode names.
        /// </summary>
        private void createPanel_ProjectCancelled()
        {
            ExitToolMode();
        }

        private void redeyePanel_Close()
        {
            ExitToolMode();
        }

        private void cropPanel_Close()
        {
            ExitToolMode();
        }

        private void addClipArtPanel_Close()
        {
            ExitToolMode();
        }

        private void addPictureInPicturePanel_Close()
        {
            ExitToolMode();
        }

        private void addTextPanel_Close()
        {
            ExitToolMode();
        }

        /// <summary>
        /// Undoes one step only when CommandStack reports an undo level, passing the current image
        /// and file info of the viewer's photo. The returned image is loaded into the viewer, the
        /// cache entry for the photo is marked dirty and the thumbnails are redrawn. Errors are
        /// logged.
        /// </summary>
        private void menuEditUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommandStack.UndoLevelsAvailable > 0)
                {
                    AppCommandArgs args = new AppCommandArgs();
                    args.PFImage = _viewer.PFImage;
                    // File info is sent only when the viewer has a photo; otherwise args.FileInfo
                    // stays unset.
                    if (_viewer.PhotoInfo != null)
                    {
                        args.FileInfo = _viewer.PhotoInfo.FileInfo;
                    }

                    AppCommandResult result = CommandStack.Undo(args);
                    _viewer.LoadImage(_viewer.PhotoInfo, result.PFImage);
                    ImageCache.MarkAsDirty(_viewer.PhotoInfo);
                    _thumbBrowser.InvalidateDisplay();
                    UpdateStatusBar();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Redoes one step only when a redo level exists. When the result carries file info, a new
        /// PhotoInfo is built from it and used for loading; the image is loaded only when the
        /// result has one. Errors are logged.
        /// </summary>
        private void editMenu_Redo_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommandStack.RedoLevelsAvailable > 0)
                {
                    AppCommandArgs args = new AppCommandArgs();
                    args.PFImage = _viewer.PFImage;
                    if (_viewer.PhotoInfo != null)
                    {
                        args.FileInfo = _viewer.PhotoInfo.FileInfo;
                    }

                    AppCommandResult result = CommandStack.Redo(args);
                    PhotoInfo photoInfo = _viewer.PhotoInfo;
                    if (result.FileInfo != null)
                    {
                        photoInfo = new PhotoInfo(result.FileInfo);
                    }
                    if (result.PFImage != null)
                    {
                        _viewer.LoadImage(photoInfo, result.PFImage);
                    }
                    UpdateStatusBar();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// After the user confirms, scales the viewer's image to fit the primary screen, saves it
        /// as a BMP in the application data directory and sets that file as the desktop wallpaper.
        /// The inner catch logs failures in the conversion, saving or setting; the finally block
        /// disposes both bitmaps; the outer catch logs anything else.
        /// </summary>
        private void SetWallpaperFromViewerPhoto()
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Set the selected photo to be the desktop wallpaper?", Application.ProductName, MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    System.Drawing.Image source = null;
                    System.Drawing.Image scaled = null;
                    try
                    {
                        try
                        {
                            Size screenSize = Screen.PrimaryScreen.Bounds.Size;
                            Size imageSize = new Size(_viewer.PFImage.Width, _viewer.PFImage.Height);
                            // The fit size is derived from the screen size and the image size and
                            // is the size the copy is scaled to.
                            Size fitSize = ImageUtil.FitRectangleInside(screenSize, imageSize);
                            string wallpaperPath = App.Data.ApplicationDataDirectory + "\\WallPaper.bmp";

                            // The viewer image is turned into a GDI+ image through its HBITMAP so
                            // it can be scaled and saved.
                            source = NativeStandIn.Gdi.FromHbitmap(_viewer.PFImage.GetHBitmap());
                            scaled = ImageUtil.Copy(source, fitSize);
                            scaled.Save(Path.GetFullPath(wallpaperPath), System.Drawing.Imaging.ImageFormat.Bmp);
                            // The wallpaper is set from the same path the BMP was just saved to.
                            GarlaRa.LowSystem.SetDesktopWallPaper(wallpaperPath);
                        }
                        catch (Exception ex)
                        {
                            Log.Exception(ex);
                        }
                    }
                    finally
                    {
                        if (source != null)
                        {
                            source.Dispose();
                        }
                        if (scaled != null)
                        {
                            scaled.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void menuItem_SetWallpaper_Click(object sender, EventArgs e)
        {
            SetWallpaperFromViewerPhoto();
        }

        private void menuItem_SlideShow_Click(object sender, EventArgs e)
        {
            StartSlideShow();
        }

        /// <summary>
        /// Both slide show menu items start the same slide show.
        /// </summary>
        private void menuItem_SlideShow2_Click(object sender, EventArgs e)
        {
            StartSlideShow();
        }

        /// <summary>
        /// Pressing the zoom track bar moves focus to the viewer.
        /// </summary>
        private void thumbZoom_trackBar_MouseDown(object sender, MouseEventArgs e)
        {
            _viewer.Focus();
        }

        /// <summary>
        /// Before a top menu opens, each item whose command is known but not available is marked by
        /// appending "*     " to its text. The check for an existing "*" keeps the mark from being
        /// added again each time the menu opens: "Crop" becomes "Crop*     " once and stays that
        /// way. Errors are logged.
        /// </summary>
        private void topMenuItem_Popup(object sender, EventArgs e)
        {
            try
            {
                MenuItem topItem = (MenuItem)sender;
                foreach (MenuItem item in topItem.MenuItems)
                {
                    // The command is looked up by the item's current text, which may already carry
                    // the mark.
                    AppCommand command = App.Command.FromMenuText(item.Text);
                    if (command != null && !App.Command.Available(command, false) && item.Text.IndexOf("*") == -1)
                    {
                        item.Text += "*     ";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        private void viewerZoomIn_Click(object sender, EventArgs e)
        {
            ZoomInMainViewer();
        }

        private void viewerZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOutMainViewer();
        }

        private void viewerZoomFit_Click(object sender, EventArgs e)
        {
            // Fit resets the viewer's zoom so the whole image shows.
            _viewer.ZoomMode = ViewerZoomMode.Fit;
        }

        /// <summary>
        /// Each of these menu items only forwards to a tool mode or an action defined elsewhere in
        /// the form.
        /// </summary>
        private void menuItem_AddGraphic_Click(object sender, EventArgs e)
        {
            EnterToolMode(ToolMode.AddClipArt);
        }

        private void menuItem_AddPictureInPicture_Click(object sender, EventArgs e)
        {
            EnterToolMode(ToolMode.AddPictureInPicture);
        }

        private void menuItem_AddText_Click(object sender, EventArgs e)
        {
            EnterToolMode(ToolMode.AddText);
        }

        private void menuItem_AutoFix_Click(object sender, EventArgs e)
        {
            autoFix_Click();
        }

        private void menuItem_RotateLeft_Click(object sender, EventArgs e)
        {
            RotateLeft();
        }

        private void menuItem_RotateRight_Click(object sender, EventArgs e)
        {
            RotateRight();
        }
    }
}
