/*
 * Handles the main window's keyboard shortcuts, thumbnail and viewer context menus, and the File
 * and Edit menu actions that open, save, rename, delete and refresh photos. Most actions go
 * through the shared `_viewer` and `_thumbBrowser` controls and end by calling
 * `PhotoArchive.Query` so the library view rebuilds from the archive. Unsaved edits are tracked
 * through `CommandStack`, which the Save, Save As and Closing paths clear once the edits are
 * written or dealt with. Window closing asks about unsaved edits first, then tears down once,
 * guarded by `_shutDown` and `_exitRequested`.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Utility;



namespace Normero.PhotoFinale
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Event Handlers
        /// <summary>
        /// Chooses one of four context menus: a web menu for remote photos or a local menu
        /// otherwise, and for each, a single-item or multiple-item variant by selection count. For
        /// example, two local photos selected whose clicked photo has StackLevel 0 gives the
        /// multiple-items menu with its stack entries disabled.
        /// </summary>
        private void thumbBrowser_RightClick(PhotoInfo photoInfo, System.Windows.Forms.MouseEventArgs e)
        {
            if (!photoInfo.Remote) // Custom context menu for local photo browsing
            {

                // Both branches set all four stack items because the same menu objects are reused
                // on every click. Without the else branch, items enabled for a stacked photo would
                // stay enabled for an unstacked one clicked later.
                if (photoInfo.StackLevel != 0)
                {
                    contextMenuItem_ShowStackView.Enabled = true;
                    contextMenuItem_ShowStackView_SingleSelection.Enabled = true;
                    contextMenuItem_UnstackPhotos.Enabled = true;
                    contextMenuItem_UnstackPhotos_SingleSelection.Enabled = true;
                }
                else
                {
                    contextMenuItem_ShowStackView.Enabled = false;
                    contextMenuItem_ShowStackView_SingleSelection.Enabled = false;
                    contextMenuItem_UnstackPhotos.Enabled = false;
                    contextMenuItem_UnstackPhotos_SingleSelection.Enabled = false;
                }

                // A count of zero or one uses the single-item menu, so a right-click with nothing
                // selected still gets a menu. The point is given relative to `_thumbBrowser`, so
                // e's coordinates are used in that control's space.
                if (_thumbBrowser.SelectedPhotos.Count <= 1)
                {
                    ThumbnailContextMenu_SingleItem.Show(_thumbBrowser, new System.Drawing.Point(e.X, e.Y));
                }
                else
                {
                    ThumbnailContextMenu_MultipleItems.Show(_thumbBrowser, new System.Drawing.Point(e.X, e.Y));
                }

            }
            else
            {
                // The stack items are not touched for remote photos; the web menus are shown as
                // they are.
                if (_thumbBrowser.SelectedPhotos.Count <= 1)
                {
                    WebThumbnailContextMenu_SingleItem.Show(_thumbBrowser, new System.Drawing.Point(e.X, e.Y));
                }
                else
                {
                    WebThumbnailContextMenu_MultipleItems.Show(_thumbBrowser, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Writes only to the first panel, so the status bar must have at least one panel.
        /// </summary>
        private void StatusInfoChanged(string status)
        {
            statusBar.Panels[0].Text = status;
        }

        /// <summary>
        /// Form-level shortcut handler. Handled is reset to false and only Ctrl+A sets it to true,
        /// so every other key still reaches the focused control after the shortcut runs.
        /// </summary>
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;


            switch (e.KeyCode)
            {
                // Escape leaves whatever tool mode is active, with no modifier check.
                case Keys.Escape:
                    {
                        ExitToolMode();
                        break;
                    }

                case Keys.F:
                    if (e.Control)
                        ToggleSearchPanels(true);
                    break;

                case Keys.E:
                    if (e.Control)
                        NavigationControl.UserEditCategory();
                    break;

                case Keys.I:
                    if (e.Control)
                    {
                        SupportInformation supportInfo;
                        supportInfo = new SupportInformation();
                        supportInfo.ShowDialog();
                    }
                    break;

                // Ctrl+1 shows the image at actual size. It uses the same mode-then-zoom order as
                // `ZoomInMainViewer`.
                case Keys.D1:
                    if (e.Control)
                    {
                        _viewer.ZoomMode = ViewerZoomMode.SingleImage;
                        _viewer.Zoom = 1.0F;
                    }
                    break;

                case Keys.D2:
                    if (e.Control)
                        _viewer.ZoomMode = ViewerZoomMode.FitImageToView;
                    break;

                // Return goes to the advanced search panel whenever that panel exists, regardless
                // of modifiers or tool mode.
                case Keys.Return:
                    if (this.SearchPanelAdvanced != null)
                        SearchPanelAdvanced.EnterPressed();
                    break;

                // Picks a help topic from the current `_toolMode`. Any mode without its own
                // branch, Main included, opens the help contents.
                case Keys.F1:
                    if (_toolMode == ToolMode.Print)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("Printing");
                    }
                    else if (_toolMode == ToolMode.RedEye)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("RedEye");
                    }
                    else if (_toolMode == ToolMode.Crop)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("Crop");
                    }
                    else if (_toolMode == ToolMode.Create)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("Create");
                    }
                    else if (_toolMode == ToolMode.Straighten)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("Straighten");
                    }

                    else if (_toolMode == ToolMode.AddClipArt)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("AddImage");
                    }
                    else if (_toolMode == ToolMode.AddText)
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowTopic("AddText");
                    }
                    else
                    {
                        Normero.PhotoFinale.Base.QuickHelp.ShowContents();
                    }
                    break;
                // F5 and F6 check no modifiers, so Ctrl+F5 or Shift+F6 also trigger them.
                case Keys.F5:
                    RefreshCollection();
                    break;
                case Keys.F6:
                    WorkOnMultiplePhotos();
                    break;
                // The DealerCode maintenance needs Main tool mode plus both Ctrl and Shift. The
                // General mode on F8 checks only Ctrl, so Ctrl+Shift+F8 also opens it.
                case Keys.F7:
                    if (_toolMode == ToolMode.Main && e.Control && e.Shift)
                    {
                        MaintenanceOptions(MaintenanceMode.DealerCode);
                    }
                    break;
                case Keys.F8:
                    if (_toolMode == ToolMode.Main && e.Control)
                        MaintenanceOptions(MaintenanceMode.General);
                    break;
                // The two blocks are independent ifs. Ctrl+Shift+F9 applies the 800x600 layout and
                // then the 1024x768 one, ending at the larger. Each block sets the window state to
                // Normal before setting the size and panel dimensions.
                case Keys.F9:
                    if (e.Control)
                    {
                        // Resize Software
                        this.WindowState = FormWindowState.Normal;
                        this.Width = 800;
                        this.Height = 600;
                        this._thumbBrowser.ThumbScale = 5;
                        this.thumbOuterPanel.Height = 203;
                        this.folderPanel.Width = 192;

                    }
                    if (e.Shift)
                    {
                        // Resize Software
                        this.WindowState = FormWindowState.Normal;
                        this.Width = 1024;
                        this.Height = 768;
                        this._thumbBrowser.ThumbScale = 6;
                        this.thumbOuterPanel.Height = 336;
                        this.folderPanel.Width = 184;
                    }
                    break;
                // In AddText mode the A key is left alone entirely, so both typing A and Ctrl+A go
                // to the text tool. Otherwise Ctrl+A selects every thumbnail and is marked
                // handled.
                case Keys.A: // Select All
                    if (_toolMode == ToolMode.AddText) // control over keyboard
                        break;
                    if (e.Control) // Select All goes here
                    {
                        _thumbBrowser.SelectAll();
                        e.Handled = true;
                    }
                    break;
                case Keys.T:
                    if (e.Control)
                        NavigationControl.UserAddCategory();
                    break;
            }
        }

        /// <summary>
        /// Shows the maintenance dialog modally, then acts on three flags read after it closes, in
        /// this order: test mode, data reset, brand change. If test mode and a brand change are
        /// both set, `ValidateDealerOptions` runs twice.
        /// </summary>
        private void MaintenanceOptions(MaintenanceMode mode)
        {
            Maintenance aForm = new Maintenance(mode);
            aForm.ShowDialog(this);

            // test mode intentionally maintained during the applications lifetime.  Will turn off
            // on end of next run
            if (aForm.LabTestModeOn)
            {
                // These App.Data flags are set before `ValidateDealerOptions` is called, so the
                // validation runs with testing and PFLab ordering already turned on.
                App.Data.Brand.AllowTesting = true;
                App.Data.Brand.CheckForPFLab = true;
                App.Data.WebShareEnabled = true;
                App.Data.OrderingEnabled = true;
                App.Data.OrderService = OrderServiceType.PFLab;

                MessageBox.Show("Testing mode has been turned on.  " +
                    "Photo Finale will return to standard mode the next time it is run.",
                    Application.ProductName);
                ValidateDealerOptions();
            }

            if (aForm.ResetDataRequested)
                ResetPhotoData(true);

            if (aForm.BrandChanged)
            {
                ValidateDealerOptions();
                this.SetCaptionText();
            }
        }

        /// <summary>
        /// Clears the library and cache, then optionally runs the auto-find UI before re-querying.
        /// The tool mode is exited first so no tool is holding the current photo while the archive
        /// and cache are deleted. The cache is initialized again at `CacheDataDirectory` right
        /// after deletion, before the views are emptied.
        /// </summary>
        private void ResetPhotoData(bool prompt)
        {
            try
            {
                ExitToolMode();
                PhotoArchive.Delete();
                ImageCache.Delete();
                ImageCache.Initialize(App.Data.CacheDataDirectory);

                NavigationControl.ResetPhotoData();
                _thumbBrowser.Photos = null;

                // With a prompt, when the AutoFind command is not available, the method returns
                // before `InvalidateDateRange` and `Query`. The archive and thumbnail browser are
                // then left empty.
                if (prompt)
                {
                    AutoFindCommand cmd = new AutoFindCommand();
                    if (!App.Command.Available(cmd))
                        return;
                    else
                        cmd.ShowUI(this);
                }

                PhotoArchive.InvalidateDateRange();
                PhotoArchive.Query();
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported with one generic message. Steps earlier in
                // the try block have already run by then.
                Log.Exception(ex);
                MessageBox.Show("Restore could not be completed.", App.Data.ProductName);
            }
        }

        /// <summary>
        /// Zoom scales multiplicatively from the current value. Zooming in then out goes 1.0 → 1.25
        /// → 0.9375, not back to 1.0, because the factors 1.25 and 0.75 are not inverses.
        /// </summary>
        private void ZoomInMainViewer()
        {
            this._viewer.ZoomMode = ViewerZoomMode.SingleImage;
            this._viewer.Zoom = this._viewer.Zoom * 1.25F;
        }

        private void ZoomOutMainViewer()
        {
            this._viewer.ZoomMode = ViewerZoomMode.SingleImage;
            this._viewer.Zoom = this._viewer.Zoom * 0.75F;
        }


        /// <summary>
        /// The main form is disabled while the options dialog is open. Afterwards, colors and the
        /// viewer quality flag are re-read from Config and both views are repainted, so changed
        /// options take effect without a restart.
        /// </summary>
        private void editMenu_Options_Click(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            Options optionsForm = new Options();
            optionsForm.ShowDialog(this);
            InitializeColorPreferences();
            this.Enabled = true;
            this._thumbBrowser.InvalidateDisplay();
            // The stored value is cast directly to bool, so the setting must hold a boolean.
            this._viewer.UseHighQuality = (bool)Config.GetValue("Viewer High Quality");
            this._viewer.Refresh();
        }

        /// <summary>
        /// Colors are stored in Config as packed ARGB integers. For example, a stored value of -1
        /// is 0xFFFFFFFF, which `Color.FromArgb` reads as opaque white. If the first lookup fails,
        /// the viewer color is not applied and the error text is shown to the user.
        /// </summary>
        private void InitializeColorPreferences()
        {
            try
            {
                Color backcolor = Color.FromArgb((int)Config.GetValue("Folder Background"));
                this.NavigationControl.FolderListView.BackColor = backcolor;
                this._thumbBrowser.BackColor = backcolor;

                Color viewerColor = Color.FromArgb((int)Config.GetValue("Viewer Background"));
                this._viewer.BackColor = viewerColor;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show("InitializeColorPreferences - " + ex.Message, Application.ProductName);
            }
        }

        private void editMenu_DeletePhoto_Click(object sender, System.EventArgs e)
        {
            DeleteSelectedPhotos();
        }

        /// <summary>
        /// Gives the user a chance to keep unsaved edits, then runs shutdown. A Cancel from the
        /// save prompt sets `e.Cancel` and returns, keeping the window open.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                Log.Trace("MainForm_Closing...");

                // The prompt appears only when the command stack has unsaved edits and the viewer
                // actually holds an image.
                if (CommandStack.Dirty == true && this._viewer.ImageLoaded)
                {
                    SaveImageConfirm frmX;
                    DialogResult result;

                    frmX = new SaveImageConfirm(this._viewer.PhotoInfo, this._viewer.PFImage);
                    result = frmX.ShowDialog(this);

                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    


                    // Any result other than Cancel marks the viewer photo's cache entry dirty so
                    // its thumbnail is rebuilt. The command stack is then cleared, so a later
                    // Closing pass does not prompt again.
                    ImageCache.MarkAsDirty(this._viewer.PhotoInfo);
                    CommandStack.Clear();
                }
                // `_shutDown` doubles as a once-only flag, so the teardown below runs only on the
                // first Closing pass, even though Closing can be raised again.
                if (_shutDown == null)
                {
                    _shutDown = new ShutDown();
                    _shutDown.Show();

                    Log.Trace("MainForm_Closing ExitToolMode...");
                    ExitToolMode();

                    // Lets the shutdown window paint before the slower teardown steps run.
                    Application.DoEvents();

                    Log.Trace("MainForm_Closing StopBackgroundDrawing...");
                    _thumbBrowser.StopBackgroundDrawing();
                    if (backgroundCheckThread != null)
                        backgroundCheckThread.Abort();


                    // The panel sizes are stored before `App.System.Shutdown`, which is the last
                    // teardown step.
                    Config.SetValue("Thumb Panel Height", this.thumbOuterPanel.Height);
                    Config.SetValue("Folder Panel Width", this.folderPanel.Width);

                    App.System.Shutdown();

                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            finally
            {
                // Runs even when an exception is caught, so a failure during teardown never leaves
                // the application running. It is skipped only when the user cancels, because that
                // path returns before the try block ends. Asked once: Mono's Application.Exit raises
                // Closing again, which would otherwise call it again without end.
                if (!_exitRequested)
                {
                    _exitRequested = true;
                    Application.Exit();
                }
            }
        }

        private void ThumbContextMenu_Folders_EditPhoto_Click(object sender, System.EventArgs e)
        {
            UserAdjustLightColor(true);
        }

        private void editMenu_CopyPhoto_Click(object sender, System.EventArgs e)
        {
            this.CopyPhoto();
        }

        /// <summary>
        /// A new Bitmap is built from the viewer image, so the clipboard gets its own bitmap rather
        /// than the viewer's image object.
        /// </summary>
        private void CopyPhoto()
        {
            Bitmap aBitmap = new Bitmap(_viewer.Image);
            Clipboard.SetDataObject(aBitmap);
        }

        private void viewerContextMenu_Copy_Click(object sender, System.EventArgs e)
        {
            this.CopyPhoto();
        }

        private void viewerContextMenu_SetWallpaper_Click(object sender, System.EventArgs e)
        {
            this.SetWallpaperFromViewerPhoto();
        }

        private void viewerContextMenu_PhotoProperties_Click(object sender, System.EventArgs e)
        {
            this.ShowViewerProperties();
        }

        /// <summary>
        /// Opens the editable properties dialog for the viewer's photo. A library photo is passed
        /// as its PhotoInfo; without one, only the displayed image is passed. OK repaints the
        /// thumbnails so edited details show there.
        /// </summary>
        private void ShowViewerProperties()
        {
            if (!_viewer.ImageLoaded)
            {
                MessageBox.Show(this, "Please select a photo before viewing properties.",
                                Application.ProductName);
                return;
            }

            Form propertiesForm;
            DialogResult result;

            if (this._viewer.PhotoInfo != null)
                propertiesForm = new PhotoPropertiesFormEditable(this._viewer.PhotoInfo);
            else
                propertiesForm = new PhotoPropertiesFormEditable(this._viewer.Image);
            result = propertiesForm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                _thumbBrowser.InvalidateDisplay();
            }
        }

        /// <summary>
        /// Works on the last thumbnail clicked, not on the whole selection.
        /// </summary>
        private void ThumbContextMenu_Folders_PhotoProperties_Click(object sender, System.EventArgs e)
        {
            Form propertiesForm;
            DialogResult result;

            propertiesForm = new PhotoPropertiesFormEditable(this._thumbBrowser.LastPhotoClicked);
            result = propertiesForm.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                _thumbBrowser.InvalidateDisplay();
            }
        }

        private void menuItem_RenameFolder_Click(object sender, System.EventArgs e)
        {
            NavigationControl.UserRenameFolder();

        }

        /// <summary>
        /// When several folders are selected, only the first is removed. The list item's Tag must
        /// hold the PhotoFolder it shows.
        /// </summary>
        private void menuItem_RemoveFolder_Click(object sender, System.EventArgs e)
        {
            // This will remove the entire photo folder from the collection
            if (this.NavigationControl.FolderListView.SelectedIndices.Count == 0)
                return;

            ListViewItem aFolderItem = this.NavigationControl.FolderListView.SelectedItems[0];
            PhotoFolder aFolder = (PhotoFolder)aFolderItem.Tag;
            this.NavigationControl.RemovePhotoFolder(aFolder);
        }

        /// <summary>
        /// Builds the viewer in code and wires its zoom, context-menu, content, drag-drop, rotate
        /// and straighten events before docking it to fill `viewerPanel`. Exceptions are only
        /// logged.
        /// </summary>
        private void InitializeDisappearingControls()
        {
            try
            {
                this._viewer = new Viewer();
                this._viewer.TabIndex = 8;
                this._viewer.ZoomChanged += new Viewer.ZoomChangedEventHandler(viewer_ZoomChanged);
                this._viewer.RightClick += new Viewer.RightClickEventHandler(viewer_RightClick);
                this._viewer.ContentChanged += new Viewer.ContentChangedEventHandler(viewer_ContentChanged);
                this._viewer.DragOver += new DragEventHandler(viewer_DragOver);
                this._viewer.DragDrop += new DragEventHandler(viewer_DragDrop);
                this._viewer.RotateLeftClick += new Viewer.ButtonClickEventHandler(ImageToolBar_RotateLeftClick);
                this._viewer.RotateRightClick += new Viewer.ButtonClickEventHandler(ImageToolBar_RotateRightClick);
                this._viewer.StraightenClick += new Viewer.ButtonClickEventHandler(ImageToolBarViewer_StraightenClick);

                this._viewer.AllowDrop = true;
                _viewer.Dock = DockStyle.Fill;
                this.viewerPanel.Controls.Add(_viewer);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }
        /// <summary>
        /// A new PrintDocument's settings describe the system's default printer. When they are
        /// invalid, no printer is available and the method stops. Otherwise the printer name is
        /// read, the document is disposed, and the name is handed to the shell printer command.
        /// </summary>
        private void menuItem_PrintSetup_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
            if ((printDoc.PrinterSettings.IsValid == false))
            {
                MessageBox.Show("Cannot find a printer connected to this computer.", "Printer Error");
                printDoc.Dispose();
                return;
            }
            string dName = printDoc.PrinterSettings.PrinterName;
            printDoc.Dispose();
            statusBar.Text = Application.ProductName;
            Win32.SHInvokePrinterCommand(this.Handle, 6, dName, IntPtr.Zero, true);
        }

        private void menuItem_Open_Click(object sender, System.EventArgs e)
        {
            this.UserOpenFile("");
        }

        /// <summary>
        /// Opens a file into the viewer and returns true only after `SetViewerPhoto` succeeds. An
        /// empty path means ask the user with a file dialog. Raw camera formats need the
        /// FileRawCommand to be available. Any exception is logged and gives false.
        /// </summary>
        public bool UserOpenFile(string path)
        {
            BusyForm busyForm = null;

            try
            {
                Log.Trace("Enter - UserOpenFile");

                if (path == "")
                {
                    OpenFileDialog dialog;

                    dialog = new OpenFileDialog();
                    dialog.Title = "Open";
                    dialog.ValidateNames = true;
                    dialog.AddExtension = true;
                    dialog.CheckFileExists = true;
                    dialog.CheckPathExists = true;
                    dialog.Filter = FileFormat.ReadableFilter;
                    dialog.InitialDirectory = (string)Config.GetValue("Add Folder Start Directory");

                    DialogResult result = dialog.ShowDialog(this);
                    // FileName is read before the result check, but on any non-OK result it is
                    // discarded by the return.
                    path = dialog.FileName;
                    if (result != DialogResult.OK)
                        return false;
                }

                // Lowercasing makes ".NEF" and ".nef" match alike. For example, C:\Pics\a.NEF
                // gives ".nef" and goes through the raw-command check.
                string sourceFileExtension = System.IO.Path.GetExtension(path).ToLower();
                if (sourceFileExtension == ".crw" ||
                    sourceFileExtension == ".raf" ||
                    sourceFileExtension == ".mrw" ||
                    sourceFileExtension == ".org" ||
                    sourceFileExtension == ".nef")
                {
                    FileRawCommand cmd = new FileRawCommand();
                    if (!App.Command.Available(cmd))
                        return false;
                }


                // DoEvents lets the busy window paint before the photo starts loading on this same
                // thread.
                busyForm = new BusyForm("Loading Photo");
                busyForm.Show();
                Application.DoEvents();

                PhotoInfo photo = new PhotoInfo(path);

                this.SetViewerPhoto(photo, true, false);

                // The next Open dialog starts in this file's folder. For C:\Pics\a.jpg, "C:\Pics\"
                // is stored, with a trailing backslash appended.
                Config.SetValue("Add Folder Start Directory", System.IO.Path.GetDirectoryName(path) + "\\");
                return true;

            }
            catch (Exception ex)
            {
                Log.Exception(ex.ToString());
                return false;
            }
            finally
            {
                // The busy form is hidden, closed and disposed on every exit path, including early
                // returns and exceptions.
                if (busyForm != null)
                {
                    busyForm.Visible = false;
                    busyForm.Close();
                    busyForm.Dispose();
                }
                Log.Trace("Leave - UserOpenFile");
            }
        }

        /// <summary>
        /// Saves the viewer's edits to a new file beside the source rather than over it. The new
        /// file is added to the archive, its cache entry is marked dirty, the library is
        /// re-queried, and the new photo is selected. Remote photos go to `SaveWebPhoto` instead.
        /// </summary>
        private void menuItem_Save_Click(object sender, System.EventArgs e)
        {
            BusyForm busyForm = null;

            try
            {
                if (_viewer.PhotoInfo.Remote == false)
                {
                    FileFormatInfo format = FileFormat.FromPath(_viewer.PhotoInfo.FileInfo.FullName);
                    if (format.ImageFileFormat == ImageFileFormat.PFF)
                    {
                        // This is a web proof.  Its edits cannot be saved to a local file.
                        return;
                    }

                    busyForm = new BusyForm("Saving Photo");
                    busyForm.Show();
                    Application.DoEvents();

                    string sourceFile = _viewer.PhotoInfo.FileInfo.FullName;
                    // The `Use Changed Suffix` setting is passed through, so it decides how the
                    // destination name is derived from the source name.
                    string destinationFile = DefaultFile.GetChangedFileName(sourceFile, (bool)Config.GetValue("Use Changed Suffix"));
                    PhotoInfo newPhoto = new PhotoInfo(destinationFile, _viewer.PhotoInfo);

                    // The source path is passed along with the destination and the source's own
                    // format, so the saved file keeps the original format.
                    _viewer.PFImage.Save(newPhoto.FileInfo.FullName, sourceFile, format.ImageFileFormat, 95);
                    PhotoArchive.AddPhoto(newPhoto);
                    ImageCache.MarkAsDirty(newPhoto);
                    PhotoArchive.Query();
                    _waitingToLoadItem = false;

                    // The dirty state is cleared only after the file is written and archived; if
                    // Save throws first, the edits still count as unsaved.
                    CommandStack.ClearDirtyState();

                    _thumbBrowser.SetSingleSelectedPhoto(newPhoto);
                }
                else // You cannot apply image edits to a proof from a lab.
                {
                    SaveWebPhoto();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show("An error occurred during Save - " + ex.Message, Application.ProductName);
            }
            finally
            {
                if (busyForm != null)
                    busyForm.Close();
            }
        }

        /// <summary>
        /// The SaveAs dialog does the writing itself; this method only refreshes state afterwards.
        /// Cancel returns at once, OK updates the library, cache and selection, and any other
        /// result leaves everything as it was.
        /// </summary>
        private void menuItem_SaveAs_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_viewer.PhotoInfo.Remote == false)
                {
                    SaveAs frmX = new SaveAs(_viewer.PhotoInfo, _viewer.PFImage);
                    DialogResult result = frmX.ShowDialog(this);
                    if (result == DialogResult.Cancel)
                        return;

                    if (result == DialogResult.OK)
                    {
                        CommandStack.ClearDirtyState();
                        this.NavigationControl.UpdateLibraryView();
                        PhotoArchive.Query();
                        _waitingToLoadItem = false;
                        if (frmX.PhotoInfo != null)
                            ImageCache.MarkAsDirty(frmX.PhotoInfo);
                        this._thumbBrowser.SetSingleSelectedPhoto(frmX.PhotoInfo);
                    }
                }
                else
                    SaveWebPhoto();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show("An error occurred during Save As - " + ex.Message, Application.ProductName);
            }
        }

        private void ThumbContextMenu_Folders_DeletePhotos_Selected_Click(object sender, System.EventArgs e)
        {
            DeleteSelectedPhotos();
        }

        private void menuItem_RenameMultiple_Click(object sender, System.EventArgs e)
        {
            this.UserRenameMultipleFiles();
        }

        /// <summary>
        /// Renames either the current folder's photos or the selected thumbnails, whichever the
        /// thumbnail browser returns as its default collection. After OK, the displayed collection
        /// is synced and the archive re-queried so the new names appear.
        /// </summary>
        public void UserRenameMultipleFiles()
        {
            try
            {
                //rename Needs to operate on the folder by default, or selected photos in the thumbbrowser
                PhotoCollection targetPhotos = _thumbBrowser.GetDefaultPhotoCollection("Rename Multiple Files");

                RenameMultipleFiles rForm = new RenameMultipleFiles(targetPhotos);
                DialogResult res = rForm.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    // Sync Photo Folder
                    this._thumbBrowser.Photos.Sync();
                    PhotoArchive.Query();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show("An error occurred during Rename multiple files - " + ex.Message, Application.ProductName);
            }
        }

        private void ThumbContextMenu_Folders_RenameMultiple_Selected_Click(object sender, System.EventArgs e)
        {
            this.UserRenameMultipleFiles();
        }

        private void menuItem_Refresh_Click(object sender, System.EventArgs e)
        {
            this.RefreshCollection();
        }

        /// <summary>
        /// Also reached by F5. The viewer is cleared first, then the selected folder is re-synced
        /// from disk before the library view and archive query are rebuilt.
        /// </summary>
        public void RefreshCollection()
        {
            try
            {
                this._viewer.Clear();
                this._thumbBrowser.Photos.Sync(this.NavigationControl.SelectedPhotoFolderPath, true);
                this.NavigationControl.UpdateLibraryView();
                PhotoArchive.Query();
                this.statusBar.Text = "Refreshed photo folder";
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                MessageBox.Show(this, "An error has occurred.\r\n\r\n" + ex.Message, Application.ProductName);
            }
        }

        #endregion
    }
}
