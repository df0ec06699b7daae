/*
 * Main window of the photo application. The constructor runs startup in stages: the
 * single-instance check, the license check, the welcome dialog, and then building and wiring the
 * controls. Any failed stage exits the application. The form hosts the viewer, the thumbnail
 * browser, the navigation control, the calendar and the search panels, and turns main toolbar
 * button names into editing, sharing, printing and ordering actions. SetViewerPhoto is the gate
 * for changing the viewer image: it leaves tool mode, offers to save unsaved edits tracked by
 * CommandStack, optionally clears the undo stack and then loads the photo. The searchPanel field
 * records which search panel currently sits in the search container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Windows.Forms;
using SharpLibrary.WinControls;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Properties;
using Normero.PhotoFinale.Utility;
using Application = System.Windows.Forms.Application;
using View = Normero.PhotoFinale.Base.View;

namespace Normero.PhotoFinale
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Index constants for the status bar panels: the main panel is 0, the zoom panel is 1 and
		/// the image panel is 2.
		/// </summary>
		private const int StatusBarMainPanelIndex = 0;
		private const int StatusBarZoomPanelIndex = 1;
		private const int StatusBarImagePanelIndex = 2;

		private ShutDown _shutDown;
		/// <summary>
		/// SetViewerPhoto resets this to false after the user confirms saving changes to the
		/// current image.
		/// </summary>
		private bool _waitingToLoadItem;
		private ToolMode _toolMode;
		private bool _backgroundCheckAttempted;
		/// <summary>
		/// Created in InitializeEventHandlers and wraps UserOpenFile.
		/// </summary>
		private UserOpenFileDelegate _userOpenFileDelegate;

		/// <summary>
		/// Set only at the end of a constructor run in which every startup stage succeeded, so it
		/// stays false after any early exit or exception.
		/// </summary>
		public bool StartupCompleteConstructor;
		public bool StartupCompletePrimaryThread;
		public bool StartupCompleteBrand;

		private Panel folderPanel;
		private PictureSplitter horizontalSplitter;
		private Panel thumbOuterPanel;
		private StatusBar statusBar;
		private MenuItem menuSeparator_12;
		private StatusBarPanel statusBarMainPanel;
		private StatusBarPanel statusBarZoomPanel;
		private StatusBarPanel statusbarImagePanel;
		private ContextMenu ThumbnailContextMenu_MultipleItems;
		private MenuItem ThumbContextMenu_Folders_DeletePhotos_Selected;
		private MenuItem ThumbContextMenu_Folders_RenameMultiple_Selected;
		private ContextMenu ThumbnailContextMenu_SingleItem;
		private MenuItem ThumbContextMenu_Folders_EditPhoto;
		private MenuItem ThumbContextMenu_Folders_RenamePhoto;
		private MenuItem ThumbContextMenu_Folders_DeletePhoto;
		private MenuItem ThumbContextMenu_Folders_PhotoProperties;
		private ContextMenu viewerContextMenu;
		private MenuItem viewerContextMenu_Copy;
		private MenuItem viewerContextMenu_SetWallpaper;
		private MenuItem viewerContextMenu_PhotoProperties;
		private MainMenu mainMenu;
		private MenuItem editMenu_CopyPhoto;
		private MenuItem editMenu_DeletePhoto;
		private MenuItem editMenu_Options;
		private MenuItem helpMenu_Contents;
		private MenuItem helpMenu_Index;
		private MenuItem helpMenu_Search;
		private MenuItem helpMenu_Tutorial;
		private MenuItem helpMenu_About;
		private MenuItem menuItem_RenameMultiple;
		private MenuItem effectsMenu_BlackAndWhite;
		private MenuItem effectsMenu_Sepia;
		private MenuItem effectsMenu_SoftFocus;
		private MenuItem menuSeparator_13;
		private MenuItem editMenu_Undo;
		private MenuItem editMenu_Paste;
		private MenuItem menuItem_InfoDisplayed;
		private MenuItem menuItem_PhotoOnly;
		private MenuItem menuItem_SomeDetail;
		private MenuItem menuItem_MoreDetail;
		private MenuItem menuItem_TableView;
		private MenuItem menuSeparator_14;
		private MenuItem editMenu_Redo;
		private MenuItem menuItem_SetWallpaper;
		private Viewer _viewer;
		public ThumbBrowser _thumbBrowser;
		private Panel toolPanelContainer;
		private Panel viewerPanel;
		private RedEyePanel redeyePanel;
		private CropPanel cropPanel;
		private StraightenPanel _straightenPanel;
		private AddClipArtPanel addClipArtPanel;
		private AddPictureInPicturePanel addPictureInPicturePanel;
		private AddTextPanel addTextPanel;
		private PrintPanel printPanel;
		private CreatePanel createPanel;
		private System.Drawing.Image toolInputImage;
		/// <summary>
		/// If the constructor fails, it aborts this thread when it is not null.
		/// </summary>
		private Thread backgroundCheckThread;
		private FileDialogExtender _fileDialogExtender;
		private Normero.PhotoFinale.Templating.TemplateView _createTemplateView;
		public SearchPanelAdvanced SearchPanelAdvanced;
		public SearchPanelSimple SearchPanelSimple;
		public CalendarView calendarView;
		/// <summary>
		/// Holds whichever of SearchPanelSimple or SearchPanelAdvanced is currently in
		/// searchContainer. It is null until the first ShowAdvancedSearch call.
		/// </summary>
		private Control searchPanel;
		private Color _skinColor;
		private System.Drawing.Image _skinTexture;
		private MenuItem menuItem_RotateLeft;
		private MenuItem menuItem_RotateRight;
		private MenuItem menuItem_AddText;
		private MenuItem menuItem_AddGraphic;
		private MenuItem menuItem_AddPictureInPicture;
		private MenuItem menuItem_AutoFix;
		private MainToolPanel mainToolPanel;
		public NavigationControl NavigationControl;
		private MenuItem menuItem_AddCategory;
		private MenuItem menuItem_EditCategory;
		private MenuItem menuItem_RemoveCategory;
		private MenuItem menuItem_AutoFindOrg;
		private MenuItem contextMenuItem_RemoveAllCategories;
		private MenuItem menuSeparator_6;
		private MenuItem menuItem_WebShare;
		private MenuItem menuItem_Welcome;
		private MenuItem contextMenuItem_RemoveAllCategories2;
		private MenuItem contextMenuItem_RemoveSelectedCategory;
		private MenuItem contextMenuItem_RemoveSelectedCategory2;
		private MenuItem menuItem_MoveCategoryUp;
		private MenuItem menuItem_MoveCategoryDown;
		private MenuItem menuItem_Batch;
		private MenuItem menuSeparator_35;
		private ContextMenu WebThumbnailContextMenu_SingleItem;
		private MenuItem menuItemRenameWebPhoto;
		private MenuItem menuItemDeleteWebPhoto;
		private MenuItem menuSeparator_19;
		private MenuItem menuItem_DownloadWebPhoto;
		private MenuItem menuSeparator_20;
		private MenuItem menuItemWebPhotoProperties;
		private ContextMenu WebThumbnailContextMenu_MultipleItems;
		private MenuItem menuSeparator_28;
		private MenuItem menuItemDeleteWebPhotos;
		private MenuItem menuItemDownloadWebPhotos;
		private MenuItem ThumbContextMenu_Folders_RenameMultiple_Batch;
		private MenuItem menuSeparator_8;
		private ImageListEx sliderImageListEx;
		private PictureSplitter verticalSplitter;
		/// <summary>
		/// Hosts calendarView. SetCalendarDisplay switches its visibility, and its width shrinks on
		/// high-DPI systems.
		/// </summary>
		private Panel caldenarPanel;
		private MenuItem contextMenuItem_SetCaption;
		private MenuItem contextMenuItem_SetDateTaken;
		private MenuItem contextMenuItem_SetCaptionWebMultiple;
		private MenuItem menuSeparator_23;
		private MenuItem menuItem_ZoomIn;
		private MenuItem menuItem_ZoomOut;
		private MenuItem menuItem_ZoomFit;
		private MenuItem menuItem_Zoom1to1;
		private MenuItem menuItem_SetCaption;
		private MenuItem menuItem_SetDateTaken;
		private MenuItem menuItem_SetDescriptionMainMenu;
		private MenuItem menuSeparator_17;
		private MenuItem contextMenuItem_SetCaptionMultiple;
		private MenuItem contextMenuItem_SetDateTakenMultiple;
		private MenuItem menuItem_SelectAll;
		/// <summary>
		/// Its height is set to match whichever search panel it currently holds.
		/// </summary>
		private Panel searchContainer;
		private MenuItem menuItem_Calendar;
		private MenuItem menuItem_NavigationPanelSize;
		private MenuItem menuItem_ToolbarSize;
		private MenuItem menuItem_ToolbarSize_Large;
		private MenuItem menuItem_ToolbarSize_Small;
		private MenuItem menuItem_ToolbarSize_Hide;
		private MenuItem menuItem_NavigationPanelSize_Large;
		private MenuItem menuItem_NavigationPanelSize_Small;
		private MenuItem menuItem_Calendar_Show;
		private MenuItem menuItem_Calendar_Hide;
		private MenuItem menuItem_RestoreOriginalSettings;
		private MenuItem menuItem_Crop;
		private MenuItem menuItem_RemoveRedEye;
		private MenuItem menuItem_Straighten;
		private MenuItem menuItem_Straighten2;
		private MenuItem subMenu_Sort;
		private MenuItem menuItem_SortCaption;
		private MenuItem menuItem_SortDateTaken;
		private MenuItem menuItem_SortDateChanged;
		private MenuItem menuItem_SortRating;
		private MenuItem menuItem_SortFileFormat;
		private MenuItem menuItem_SortMegapixels;
		private MenuItem menuItem_SortCameraModel;
		private MenuItem menuItem_SortFilename;
		private MenuItem menuItem_SortFileSize;
		private MenuItem subMenu_SortOrder;
		private MenuItem menuItem_SortOrder_Ascending;
		private MenuItem menuItem_SortOrder_Descending;
		private MenuItem menuItem_Search;
		private MenuItem subMenu_File;
		private MenuItem subMenu_Edit;
		private MenuItem subMenu_Organize;
		private MenuItem subMenu_Correct;
		private MenuItem subMenu_Effects;
		private MenuItem subMenu_Rotate;
		private MenuItem subMenu_SetText;
		private MenuItem subMenu_View;
		private MenuItem subMenu_Help;
		private MenuItem menuItem_RemoveWebAlbum;
		private MenuItem subMenu_GetPhotos;
		private MenuItem menuItem_AddFolder;
		private MenuItem menuItem_ImageTransfer;
		private MenuItem menuItem_ScannerImageTransfer;
		private MenuItem menuItem_AutoFind;
		private MenuItem menuSeparator_15;
		private MenuItem menuItem_Open;
		private MenuItem menuItem_Save;
		private MenuItem menuItem_SaveAs;
		private MenuItem menuSeparator_21;
		private MenuItem menuItem_CreateDVD;
		private MenuItem menuSeparator_33;
		private MenuItem menuItem_PrintSetup;
		private MenuItem menuItem_PrintMultiPhoto;
		private MenuItem menuSeparator_34;
		private MenuItem menuItem_Order;
		private MenuItem menuSeparator_36;
		private MenuItem menuItem_Exit;
		private MenuItem menuSeparator_29;
		private MenuItem menuSeparator_30;
		private MenuItem menuSeparator_31;
		private MenuItem menuSeparator_32;
		private MenuItem menuSeparator_5;
		private MenuItem menuSeparator_10;
		private MenuItem menuSeparator_44;
		private MenuItem menuItem_AddFolderOrg;
		private MenuItem menuItem_RenameFolder;
		private MenuItem menuItem_RemoveFolder;
		private MenuItem menuSeparator_25;
		private MenuItem menuItem_RemoveNoise;
		private MenuItem menuItem_AutoLight;
		private MenuItem menuItem_LightColor;
		private MenuItem menuItem_Mirror;
		private MenuItem menuItem_Flip;
		private MenuItem menuSeparator_2;
		private MenuItem menuItem_Resize;
		private MenuItem menuItem_Rename;
		private MenuItem menuSeparator_3;
		private MenuItem menuItem_Email;
		private MenuItem menuSeparator_4;
		private MenuItem menuSeparator_22;
		private MenuItem menuItem_RemoveFromAllCategories;
		private MenuItem menuSeparator_7;
		private MenuItem menuSeparator_16;
		private MenuItem menuItem_PhotoProperties;
		private MenuItem subMenu_Zoom;
		private MenuItem menuSeparator_26;
		private MenuItem menuSeparator_27;
		private MenuItem menuSeparator_11;
		private MenuItem menuSeparator_1;
		private MenuItem menuSeparator_9;
		private MenuItem menuItem_MemberInfo2;
		private MenuItem menuSeparator_24;
		private MenuItem contextMenuItem_SetDateTakenWebMultiple;
		private MenuItem contextMenuItem_SetCaptionWeb;
		private MenuItem contextMenuItem_SetDateTakenWeb;
		private MenuItem menuSeparator_18;
		private MenuItem menuSeparator_40;
		private MenuItem menuSeparator_37;
		private MenuItem subMenu_Share;
		private MenuItem menuItem_WebAlbumProperties;
		private MenuItem subMenu_Stack;
		private MenuItem menuItem_StackSelectedPhotos;
		private MenuItem menuItem_UnstackPhotos;
		private MenuItem menuItem_ShowStackView;
		private MenuItem contextSubMenu_Stack_SingleSelection;
		private MenuItem contextMenuItem_UnstackPhotos_SingleSelection;
		private MenuItem contextMenuItem_ShowStackView_SingleSelection;
		private MenuItem contextSubMenu_Stack;
		private MenuItem contextMenuItem_StackSelectedPhotos;
		private MenuItem contextMenuItem_UnstackPhotos;
		private MenuItem menuItem_SlideShow;
		private MenuItem menuItem_SlideShow2;
		private MenuItem menuSeparator_38;
		private Panel thumbControlPanel;
		private RatingPanel ratingControl;
		private TransparentButton previous;
		private TransparentButton next;
		private HSkinnedSlider thumbSlider;
		private ComboBox displayDetailList;
		private TransparentButton toolbar_Delete;
		private MenuItem menuItem_Suggestion;
		private MenuItem menuItem_Support;
		/// <summary>
		/// Made visible in the constructor only for trial installations.
		/// </summary>
		private MenuItem menuItem_GetPremium;
		private MenuItem menuSeparator_39;
		private MenuItem contextMenuItem_ShowStackView;

		/// <summary>
		/// Every early return leaves StartupCompleteConstructor false. They also happen before
		/// InitializeComponent, so the designer controls are never created in those cases.
		/// </summary>
		public MainForm()
		{
            // Runs before the try block so that any failure in a later stage can be written to the
            // exception log.
            Log.InitializeExceptionLog(App.Data.ApplicationDataDirectory);

			try
			{
				// When another instance is already running, that instance is raised and this
				// constructor stops before any initialization.
				if (ApplicationAlreadyRunning())
				{
					return;
				}

				// The first system initialization stage runs before the license check, and the
				// second stage runs only after the check passes.
				App.System.InitializePart1(this);

				// A failed license check cancels the form, closes it and exits the application.
				if (!Valid())
				{
					DialogResult = DialogResult.Cancel;

					Close();

					Application.Exit();

					return;
				}

				App.System.InitializePart2(this);

				// A Cancel result from WelcomeStartup ends startup. Any other result continues.
				if (WelcomeStartup() == DialogResult.Cancel)
				{
					DialogResult = DialogResult.Cancel;

					Application.Exit();

					return;
				}

                // InitializeComponent must come first, because every later step uses designer
                // controls. InitializeToolPanels must also come before InitializeEventHandlers,
                // because the handlers subscribe to the NavigationControl it creates.
                InitializeComponent();
				InitializeSkins();
				InitializeDisappearingControls();
				InitializeToolPanels();
				InitializeEventHandlers();
				InitializeDetailsDisplayed();
				InitializeColorPreferences ( );

				// Undo is turned on only after the whole UI has been built.
				CommandStack.UndoEnabled = true;

				SetCaptionText();

				// The config value is unboxed straight to bool. If the stored value is not a bool,
				// the cast throws and the catch block below shuts the application down.
				if ((bool) Config.GetValue("Maximize on Start"))
				{
					WindowState = FormWindowState.Maximized;
				}

                if (App.Data.CoreCheck.IsTrial)
                {
                    menuItem_GetPremium.Visible = true;
                }

				StartupCompleteConstructor = true;

				Log.Trace("Mainform constructor complete");
			}
			catch (Exception e)
			{
				// Shutdown path for any exception during construction: log it, tell the user,
				// cancel, stop background work and exit.
				Log.Exception(e);

				MessageBox.Show(this, "An error has occurred and " + Application.ProductName + " must shut down.\r\n\r\n" + e.Message, Application.ProductName);

				DialogResult = DialogResult.Cancel;

				// These objects may not exist yet if the failure came early, so each one is
				// checked for null before it is stopped.
				if ( _thumbBrowser != null )
				{
					_thumbBrowser.StopBackgroundDrawing ( );
				}

				if (backgroundCheckThread != null)
				{
					backgroundCheckThread.Abort ( );
				}

				Application.Exit();
			}
		}
		/// <summary>
		/// Returns true when the package is QuickStart, because no license is fetched then, or when
		/// GetLicense returns without throwing. A LicenseException returns false without logging,
		/// and any other exception is logged and then returns false.
		/// </summary>
		private bool Valid()
		{
            try
            {
                if (App.Data.Package != Package.QuickStart)
                {
                    App.Data.CoreCheck.GetLicense();
                }

                return true;
            }
            catch (LicenseException)
            {
                return false;
            }
            catch (Exception e)
		    {
		        Log.Exception(e);
                return false;
		    }
		}
        /// <summary>
        /// Returns true only when another instance was detected and raised. Exceptions during the
        /// check are logged and treated as "not running", so startup carries on.
        /// </summary>
        private bool ApplicationAlreadyRunning()
        {
            try
            {
                if (App.System.AlreadyRunning)
                {
                    App.System.RaiseOtherProcess();

                    DialogResult = DialogResult.Cancel;

                    Application.Exit();

                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }

            return false;
        }
		/// <summary>
		/// Applies a single fixed color to the thumbnail slider and the folder, viewer and
		/// thumbnail panels. The texture field is not set here.
		/// </summary>
		private void InitializeSkins()
		{
			_skinColor = Color.LightSteelBlue;

			thumbSlider.BackColor = _skinColor;
			this.folderPanel.BackColor = _skinColor;
			viewerPanel.BackColor = _skinColor;
			thumbOuterPanel.BackColor = _skinColor;
		}

        /// <summary>
        /// Returns false if the user cancels the save prompt or an exception occurs. Otherwise it
        /// returns true after asking the viewer to load photoInfo. Passing true for noValidate
        /// skips the save prompt, so any unsaved edits are left unprompted.
        /// </summary>
        public bool SetViewerPhoto(PhotoInfo photoInfo, bool clearUndoStack, bool noValidate)
        {
            try
            {
                // Tool mode is exited before the dirty check and before the new image is loaded.
                ExitToolMode();

                // The user is prompted only when the command stack has unsaved changes, an image
                // is loaded and validation was not suppressed.
                if (CommandStack.Dirty && _viewer.ImageLoaded && !noValidate)
                {
                    SaveImageConfirm saveImageConfirm = new SaveImageConfirm(_viewer.PhotoInfo, _viewer.PFImage);
                    DialogResult result = saveImageConfirm.ShowDialog(this);

                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }

                    // After a confirmed save, the cached image is marked dirty, the thumbnails are
                    // synced, the dirty flag is cleared and the archive is queried again. Other
                    // non-Cancel results skip these steps and go straight on to loading.
                    if (result == DialogResult.OK)
                    {
                        ImageCache.MarkAsDirty(_viewer.PhotoInfo);
                        _thumbBrowser.Photos.Sync();
                        CommandStack.ClearDirtyState();

                        PhotoArchive.Query();
                        this._waitingToLoadItem = false;
                    }
                }

                // When this is false, the undo history carries over to the newly loaded photo.
                if (clearUndoStack)
                {
                    CommandStack.Clear();
                }

                _viewer.LoadImage(photoInfo);

                return true;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return false;
            }
        }

        /// <summary>
        /// Runs when the viewer's content changes. It picks the initial zoom, updates the rating
        /// and status bar, checks that the file still exists and refreshes the caption.
        /// </summary>
        private void viewer_ContentChanged ( PhotoInfo photoInfo )
        {
            try
            {
                if (photoInfo != null)
                {
                    // Remote photos skip the file-existence test. Local photos are handled here
                    // only when their file is still on disk.
                    if (photoInfo.Remote || File.Exists(photoInfo.FileInfo.FullName))
                    {
                        // Redraw is turned off while both zoom settings change and turned back on
                        // afterwards.
                        _viewer.RedrawEnabled = false;

                        // When ZoomFit is above 1.0, the zoom is fixed at 1.0 in Custom mode;
                        // otherwise Fit mode is used. For example, a ZoomFit of 2.0 gives Custom
                        // at 1.0, and a ZoomFit of 0.4 gives Fit.
                        if (_viewer.ZoomFit > 1.0)
                        {
                            _viewer.ZoomMode = ViewerZoomMode.Custom;
                            _viewer.Zoom = 1.0F;
                        }
                        else
                        {
                            _viewer.ZoomMode = ViewerZoomMode.Fit;
                        }

                        _viewer.RedrawEnabled = true;

                        ratingControl.Rating = photoInfo.Rating;
                        UpdateStatusBar();
                    }
                }

                // Separate from the block above: any non-null photo whose file path does not exist
                // makes the navigation control recheck the currently selected folder.
                if (photoInfo != null)
                {
                    if (!File.Exists(photoInfo.FileInfo.FullName))
                    {
                        NavigationControl.IsValidPhotoFolder(NavigationControl.SelectedFolder);
                    }
                }

                // The caption is refreshed even when photoInfo is null.
                SetCaptionText();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }

		/// <summary>
		/// Builds the main toolbar panel, the navigation control, the calendar and both search
		/// panels. The display modes for these come from stored config values.
		/// </summary>
		private void InitializeToolPanels()
		{
			mainToolPanel = new MainToolPanel();
            // The toolbar panel and its container both start at zero width.
            mainToolPanel.Width = 0;
            toolPanelContainer.Width = 0;
            
            toolPanelContainer.Controls.Add(mainToolPanel);
            mainToolPanel.Dock = DockStyle.Fill;
            mainToolPanel.ButtonClick += mainToolPanel_ButtonClick;
            mainToolPanel.DisplayMode = (ToolbarDisplay) Config.GetValue("ToolbarDisplay");

            // The navigation control is given the thumbnail browser and status bar, so both must
            // already exist from InitializeComponent.
            this.NavigationControl  = new NavigationControl(_thumbBrowser, statusBar);
            NavigationPanelDisplay navigatorDisplay = (NavigationPanelDisplay)Config.GetValue("NavigationPanelDisplay");
            // The display mode is assigned only when it differs from the control's current mode.
            if (this.NavigationControl.DisplayMode != navigatorDisplay)
            {
                this.NavigationControl.DisplayMode = navigatorDisplay;
            }
            folderPanel.Controls.Add(this.NavigationControl);
            this.NavigationControl.Dock = DockStyle.Fill;

            this.calendarView = new CalendarView();
            caldenarPanel.Controls.Add(this.calendarView);
            // At 120 DPI or more, the panel and the calendar widths are scaled by 0.8. For
            // example, a width of 250 becomes 200.
            if (App.Data.SystemDpi >= 120)
            {
                // calendar is too big in general when using larger font (large DPI) resolutions
                // therefore on these resolutions the calendar will be reduced.
                float ratio = 0.8F;
                caldenarPanel.Width = (int)(caldenarPanel.Width * ratio);
                calendarView.Width = (int)(calendarView.Width * ratio);
            }
            this.calendarView.Dock = DockStyle.Fill;
            this.calendarView.Name = "calendarView1";
            // set the state of the calendar checkbox, (which controls calendar visiiblity)
            this.calendarView.CalendarVisible = (CalendarVisible)Config.GetValue("CalendarVisible");
            // Applies the stored visibility to the panel as well as to the calendar view.
            this.SetCalendarDisplay(this.calendarView.CalendarVisible);
            // set the calendar to show months by default
            this.calendarView.DisplayMode = CalendarDisplayMode.Months;

            this.SearchPanelSimple = new SearchPanelSimple();
            this.SearchPanelSimple.Dock = DockStyle.Top;
            this.SearchPanelSimple.Name = "searchPanelSimple1";

            this.SearchPanelAdvanced = new SearchPanelAdvanced();
            this.SearchPanelAdvanced.Dock = DockStyle.Top;
            this.SearchPanelAdvanced.Name = "searchPanel1";

            // searchPanel is still null here, so this shows the simple panel. Passing false avoids
            // running a query during startup.
            this.ToggleSearchPanels(false);
            // Runs last because it also validates the main tool panel created above.
            this.ValidateDealerOptions();
		}

        /// <summary>
        /// Any value other than Show hides the calendar panel. The value is stored on the calendar
        /// view in both cases.
        /// </summary>
        public void SetCalendarDisplay(CalendarVisible displayMode)
        {
            if (displayMode == CalendarVisible.Show)
            {
                caldenarPanel.Visible = true;
            }
            else
            {
                caldenarPanel.Visible = false;
            }

            this.calendarView.CalendarVisible = displayMode;
        }
        /// <summary>
        /// Flips the calendar between Show and Hide based on the value stored on the calendar view.
        /// </summary>
        public void ToggleCanlendarPanel()
        {
            if (this.calendarView.CalendarVisible == CalendarVisible.Show)
            {
                // current is visible, so swtich to hide
                this.SetCalendarDisplay(CalendarVisible.Hide);
            }
            else
            {
                this.SetCalendarDisplay(CalendarVisible.Show);
            }
        }
        /// <summary>
        /// A null searchPanel is treated like the advanced panel, so the first call always shows
        /// the simple panel. Each later call switches to the other panel.
        /// </summary>
        public void ToggleSearchPanels(bool query)
        {
            if (searchPanel == null || searchPanel is SearchPanelAdvanced)
            {
                // show simple
                this.ShowAdvancedSearch(false, query);
            }
            else
            {
                // show advanced
                this.ShowAdvancedSearch(true, query);
            }
        }
        /// <summary>
        /// Removes the panel that is not wanted before adding the chosen one, so the container
        /// holds only one search panel at a time. UseSimpleSearch on the advanced panel is kept in
        /// step with the choice. When query is true, the archive query runs again after the switch.
        /// </summary>
        public void ShowAdvancedSearch(bool showAdvanced, bool query)
        {
            if (!showAdvanced)
            {
                this.searchContainer.Controls.Remove(this.SearchPanelAdvanced);
                this.searchContainer.Controls.Add(this.SearchPanelSimple);
                this.searchContainer.Height = this.SearchPanelSimple.Height;
                searchPanel = this.SearchPanelSimple;
                this.SearchPanelAdvanced.UseSimpleSearch = true;
            }
            else
            {
                this.searchContainer.Controls.Remove(this.SearchPanelSimple);
                this.searchContainer.Controls.Add(this.SearchPanelAdvanced);
                this.searchContainer.Height = this.SearchPanelAdvanced.Height;
                searchPanel = this.SearchPanelAdvanced;
                this.SearchPanelAdvanced.UseSimpleSearch = false;
            }

            if (query)
            {
                PhotoArchive.Query();
            }
        }
        public void ValidateDealerOptions()
        {
            try
            {
                // Everything is made visible first, and then each item is hidden by its own flag.
                // Order visibility and WebShare visibility are therefore decided independently
                // each time this runs.
                if (menuItem_Order != null)
                {
                    menuItem_Order.Visible = true;   
                    menuSeparator_36.Visible = true;
                    this.menuItem_WebShare.Visible = true;

                    if (!App.Data.OrderingEnabled)
                    {
                        menuItem_Order.Visible = false;
                        menuSeparator_36.Visible = false;
                    }
                    if (!App.Data.WebShareEnabled)
                    {
                        this.menuItem_WebShare.Visible = false;   
                    }
                }

                // Runs even when the menu has not been built yet.
                ValidateMainToolPanel();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }
        /// <summary>
        /// Passes whether the viewer has an image loaded. It does nothing until
        /// InitializeToolPanels has created the panel.
        /// </summary>
        public void ValidateMainToolPanel()
        {
            if (mainToolPanel != null)
            {
                mainToolPanel.ValidateUI(_viewer.ImageLoaded);
            }
        }
		/// <summary>
		/// NavigationControl must already exist, so this runs after InitializeToolPanels.
		/// </summary>
		private void InitializeEventHandlers()
		{
			_userOpenFileDelegate = new UserOpenFileDelegate(UserOpenFile);
			NavigationControl.ValidateUI += libraryPanel_ValidateUI;
		    Application.Idle += Application_Idle;
            PhotoArchive.QueryEnd += PhotoArchive_QueryEnd;
		}
        /// <summary>
        /// Handles main toolbar button presses
        /// </summary>
        /// <param name="name">the name (string) value of the button the user pressed</param>
        private void mainToolPanel_ButtonClick(string name)
        {
            // Button names not listed here fall through the switch and do nothing.
            switch (name)
            {
                case "autoFix":
                    this.autoFix_Click();
                    break;
                case "autoLight":
                    this.UserAutoLight();
                    break;
                case "edit":
                    this.UserAdjustLightColor(true);
                    break;
                case "text":
                    this.EnterToolMode(ToolMode.AddText);
                    break;
                case "clipArt":
                    this.EnterToolMode(ToolMode.AddClipArt);
                    break;
                case "redeye":
                    this.EnterToolMode(ToolMode.RedEye);
                    break;
                case "crop":
                    this.EnterToolMode(ToolMode.Crop);
                    break;
                case "rotateLeft":
                    this.RotateLeft();
                    break;
                case "rotateRight":
                    this.RotateRight();
                    break;
                case "email":
                    this.EMail();
                    break;
                case "slideshow":
                    this.StartSlideShow();
                    break;
                case "webShare":
                    this.NavigationControl.AddWebAlbum();
                    break;
                case "archive":
                    this.UserCreateDVD();
                    break;
                case "print":
                    this.EnterToolMode(ToolMode.Print);
                    break;
                case "create":
                    this.EnterToolMode(ToolMode.Create);
                    break;
                case "order":
                    this.BuyPrints();
                    break;
            }
        }

        /// <summary>
        /// Returns without showing anything if the command is not available. Otherwise it opens the
        /// DVD dialog modally over every photo in the archive.
        /// </summary>
        protected void UserCreateDVD()
        {
            AppCommand command = new CreateDVDCommand();
            if (!App.Command.Available(command, true))
            {
                return;
            }
            CreateDVD createDVD = new CreateDVD(this, PhotoArchive.AllPhotos);
            createDVD.ShowDialog();
        }
		private void InitializeDetailsDisplayed()
		{
			// The slider value is the thumbnail scale minus 2. For example, a ThumbScale of 5 sets
			// the slider to 3.
			thumbSlider.Value = _thumbBrowser.ThumbScale - 2;

			displayDetailList.Items.Add("None");
			displayDetailList.Items.Add("Some");
			displayDetailList.Items.Add("More");
			displayDetailList.Items.Add("Table");

			// The stored detail level is applied to the browser. The change handler is then called
			// directly so the related controls match it at startup.
			_thumbBrowser.DisplayDetail = (DisplayDetail) Config.GetValue("Thumbnail View");
			thumbBrowser_DisplayDetailChanged(_thumbBrowser.DisplayDetail);
		}
	}
}
