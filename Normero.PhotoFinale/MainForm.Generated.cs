/*
 * Builds the main window's panels, splitters, status bar, menus and context menus, and wires their
 * events to handlers.
 */
namespace Normero.PhotoFinale
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	
	/// <summary>
	///    Main Form for the PhotoFinale application.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended while the controls are configured and resumes only after they are
		/// added to the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.folderPanel = new System.Windows.Forms.Panel();
			this.thumbOuterPanel = new System.Windows.Forms.Panel();
			this._thumbBrowser = new ThumbBrowser();
			this.thumbControlPanel = new System.Windows.Forms.Panel();
			this.ratingControl = new RatingPanel();
			this.previous = new Normero.PhotoFinale.Controls.TransparentButton();
			this.next = new Normero.PhotoFinale.Controls.TransparentButton();
			this.thumbSlider = new SharpLibrary.WinControls.HSkinnedSlider();
			this.sliderImageListEx = new SharpLibrary.WinControls.ImageListEx();
			this.displayDetailList = new System.Windows.Forms.ComboBox();
			this.toolbar_Delete = new Normero.PhotoFinale.Controls.TransparentButton();
			this.ThumbnailContextMenu_SingleItem = new System.Windows.Forms.ContextMenu();
			this.contextMenuItem_SetCaption = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_SetDateTaken = new System.Windows.Forms.MenuItem();
			this.menuSeparator_6 = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_EditPhoto = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_DeletePhoto = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_RenamePhoto = new System.Windows.Forms.MenuItem();
			this.menuSeparator_8 = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_RemoveAllCategories = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_RemoveSelectedCategory = new System.Windows.Forms.MenuItem();
			this.menuSeparator_1 = new System.Windows.Forms.MenuItem();
			this.contextSubMenu_Stack_SingleSelection = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_UnstackPhotos_SingleSelection = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_ShowStackView_SingleSelection = new System.Windows.Forms.MenuItem();
			this.menuSeparator_12 = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_PhotoProperties = new System.Windows.Forms.MenuItem();
			this.viewerContextMenu = new System.Windows.Forms.ContextMenu();
			this.viewerContextMenu_Copy = new System.Windows.Forms.MenuItem();
			this.viewerContextMenu_SetWallpaper = new System.Windows.Forms.MenuItem();
			this.viewerContextMenu_PhotoProperties = new System.Windows.Forms.MenuItem();
			this.horizontalSplitter = new Normero.PhotoFinale.Controls.PictureSplitter();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarMainPanel = new System.Windows.Forms.StatusBarPanel();
			this.statusBarZoomPanel = new System.Windows.Forms.StatusBarPanel();
			this.statusbarImagePanel = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.subMenu_File = new System.Windows.Forms.MenuItem();
			this.subMenu_GetPhotos = new System.Windows.Forms.MenuItem();
			this.menuItem_AddFolder = new System.Windows.Forms.MenuItem();
			this.menuItem_ImageTransfer = new System.Windows.Forms.MenuItem();
			this.menuItem_ScannerImageTransfer = new System.Windows.Forms.MenuItem();
			this.menuItem_AutoFind = new System.Windows.Forms.MenuItem();
			this.menuSeparator_15 = new System.Windows.Forms.MenuItem();
			this.menuItem_Open = new System.Windows.Forms.MenuItem();
			this.menuItem_Save = new System.Windows.Forms.MenuItem();
			this.menuItem_SaveAs = new System.Windows.Forms.MenuItem();
			this.menuSeparator_21 = new System.Windows.Forms.MenuItem();
			this.menuItem_CreateDVD = new System.Windows.Forms.MenuItem();
			this.menuSeparator_33 = new System.Windows.Forms.MenuItem();
			this.menuItem_PrintSetup = new System.Windows.Forms.MenuItem();
			this.menuItem_PrintMultiPhoto = new System.Windows.Forms.MenuItem();
			this.menuSeparator_34 = new System.Windows.Forms.MenuItem();
			this.menuItem_Order = new System.Windows.Forms.MenuItem();
			this.menuSeparator_36 = new System.Windows.Forms.MenuItem();
			this.menuItem_Exit = new System.Windows.Forms.MenuItem();
			this.subMenu_Edit = new System.Windows.Forms.MenuItem();
			this.editMenu_Undo = new System.Windows.Forms.MenuItem();
			this.editMenu_Redo = new System.Windows.Forms.MenuItem();
			this.menuSeparator_29 = new System.Windows.Forms.MenuItem();
			this.editMenu_CopyPhoto = new System.Windows.Forms.MenuItem();
			this.editMenu_Paste = new System.Windows.Forms.MenuItem();
			this.editMenu_DeletePhoto = new System.Windows.Forms.MenuItem();
			this.menuItem_SelectAll = new System.Windows.Forms.MenuItem();
			this.menuSeparator_30 = new System.Windows.Forms.MenuItem();
			this.subMenu_Correct = new System.Windows.Forms.MenuItem();
			this.menuItem_AutoFix = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveRedEye = new System.Windows.Forms.MenuItem();
			this.menuItem_Crop = new System.Windows.Forms.MenuItem();
			this.menuItem_Straighten = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveNoise = new System.Windows.Forms.MenuItem();
			this.menuItem_AutoLight = new System.Windows.Forms.MenuItem();
			this.menuItem_LightColor = new System.Windows.Forms.MenuItem();
			this.subMenu_Effects = new System.Windows.Forms.MenuItem();
			this.effectsMenu_BlackAndWhite = new System.Windows.Forms.MenuItem();
			this.effectsMenu_Sepia = new System.Windows.Forms.MenuItem();
			this.effectsMenu_SoftFocus = new System.Windows.Forms.MenuItem();
			this.subMenu_Rotate = new System.Windows.Forms.MenuItem();
			this.menuItem_RotateLeft = new System.Windows.Forms.MenuItem();
			this.menuItem_RotateRight = new System.Windows.Forms.MenuItem();
			this.menuItem_Mirror = new System.Windows.Forms.MenuItem();
			this.menuItem_Flip = new System.Windows.Forms.MenuItem();
			this.menuItem_Straighten2 = new System.Windows.Forms.MenuItem();
			this.menuItem_Resize = new System.Windows.Forms.MenuItem();
			this.menuItem_Rename = new System.Windows.Forms.MenuItem();
			this.menuSeparator_2 = new System.Windows.Forms.MenuItem();
			this.menuItem_AddText = new System.Windows.Forms.MenuItem();
			this.menuItem_AddGraphic = new System.Windows.Forms.MenuItem();
			this.menuItem_AddPictureInPicture = new System.Windows.Forms.MenuItem();
			this.menuSeparator_22 = new System.Windows.Forms.MenuItem();
			this.subMenu_SetText = new System.Windows.Forms.MenuItem();
			this.menuItem_SetCaption = new System.Windows.Forms.MenuItem();
			this.menuItem_SetDateTaken = new System.Windows.Forms.MenuItem();
			this.menuItem_SetDescriptionMainMenu = new System.Windows.Forms.MenuItem();
			this.menuSeparator_31 = new System.Windows.Forms.MenuItem();
			this.menuItem_Batch = new System.Windows.Forms.MenuItem();
			this.menuItem_RenameMultiple = new System.Windows.Forms.MenuItem();
			this.menuSeparator_32 = new System.Windows.Forms.MenuItem();
			this.menuItem_PhotoProperties = new System.Windows.Forms.MenuItem();
			this.menuSeparator_7 = new System.Windows.Forms.MenuItem();
			this.editMenu_Options = new System.Windows.Forms.MenuItem();
			this.subMenu_View = new System.Windows.Forms.MenuItem();
			this.menuItem_SlideShow2 = new System.Windows.Forms.MenuItem();
			this.menuSeparator_38 = new System.Windows.Forms.MenuItem();
			this.subMenu_Zoom = new System.Windows.Forms.MenuItem();
			this.menuItem_ZoomIn = new System.Windows.Forms.MenuItem();
			this.menuItem_ZoomOut = new System.Windows.Forms.MenuItem();
			this.menuItem_ZoomFit = new System.Windows.Forms.MenuItem();
			this.menuItem_Zoom1to1 = new System.Windows.Forms.MenuItem();
			this.menuSeparator_27 = new System.Windows.Forms.MenuItem();
			this.menuItem_ToolbarSize = new System.Windows.Forms.MenuItem();
			this.menuItem_ToolbarSize_Large = new System.Windows.Forms.MenuItem();
			this.menuItem_ToolbarSize_Small = new System.Windows.Forms.MenuItem();
			this.menuItem_ToolbarSize_Hide = new System.Windows.Forms.MenuItem();
			this.menuItem_NavigationPanelSize = new System.Windows.Forms.MenuItem();
			this.menuItem_NavigationPanelSize_Large = new System.Windows.Forms.MenuItem();
			this.menuItem_NavigationPanelSize_Small = new System.Windows.Forms.MenuItem();
			this.menuItem_Calendar = new System.Windows.Forms.MenuItem();
			this.menuItem_Calendar_Show = new System.Windows.Forms.MenuItem();
			this.menuItem_Calendar_Hide = new System.Windows.Forms.MenuItem();
			this.menuItem_InfoDisplayed = new System.Windows.Forms.MenuItem();
			this.menuItem_PhotoOnly = new System.Windows.Forms.MenuItem();
			this.menuItem_SomeDetail = new System.Windows.Forms.MenuItem();
			this.menuItem_MoreDetail = new System.Windows.Forms.MenuItem();
			this.menuItem_TableView = new System.Windows.Forms.MenuItem();
			this.menuItem_RestoreOriginalSettings = new System.Windows.Forms.MenuItem();
			this.subMenu_Organize = new System.Windows.Forms.MenuItem();
			this.subMenu_Sort = new System.Windows.Forms.MenuItem();
			this.menuItem_SortDateTaken = new System.Windows.Forms.MenuItem();
			this.menuItem_SortDateChanged = new System.Windows.Forms.MenuItem();
			this.menuItem_SortCaption = new System.Windows.Forms.MenuItem();
			this.menuItem_SortRating = new System.Windows.Forms.MenuItem();
			this.menuItem_SortFileFormat = new System.Windows.Forms.MenuItem();
			this.menuItem_SortFilename = new System.Windows.Forms.MenuItem();
			this.menuItem_SortFileSize = new System.Windows.Forms.MenuItem();
			this.menuItem_SortMegapixels = new System.Windows.Forms.MenuItem();
			this.menuItem_SortCameraModel = new System.Windows.Forms.MenuItem();
			this.subMenu_SortOrder = new System.Windows.Forms.MenuItem();
			this.menuItem_SortOrder_Ascending = new System.Windows.Forms.MenuItem();
			this.menuItem_SortOrder_Descending = new System.Windows.Forms.MenuItem();
			this.menuSeparator_16 = new System.Windows.Forms.MenuItem();
			this.menuItem_AutoFindOrg = new System.Windows.Forms.MenuItem();
			this.menuSeparator_5 = new System.Windows.Forms.MenuItem();
			this.menuItem_AddCategory = new System.Windows.Forms.MenuItem();
			this.menuItem_EditCategory = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveCategory = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveFromAllCategories = new System.Windows.Forms.MenuItem();
			this.menuSeparator_10 = new System.Windows.Forms.MenuItem();
			this.menuItem_MoveCategoryUp = new System.Windows.Forms.MenuItem();
			this.menuItem_MoveCategoryDown = new System.Windows.Forms.MenuItem();
			this.menuSeparator_44 = new System.Windows.Forms.MenuItem();
			this.menuItem_AddFolderOrg = new System.Windows.Forms.MenuItem();
			this.menuItem_RenameFolder = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveFolder = new System.Windows.Forms.MenuItem();
			this.menuSeparator_25 = new System.Windows.Forms.MenuItem();
			this.menuItem_Search = new System.Windows.Forms.MenuItem();
			this.menuSeparator_40 = new System.Windows.Forms.MenuItem();
			this.subMenu_Stack = new System.Windows.Forms.MenuItem();
			this.menuItem_StackSelectedPhotos = new System.Windows.Forms.MenuItem();
			this.menuItem_UnstackPhotos = new System.Windows.Forms.MenuItem();
			this.menuItem_ShowStackView = new System.Windows.Forms.MenuItem();
			this.subMenu_Share = new System.Windows.Forms.MenuItem();
			this.menuItem_Email = new System.Windows.Forms.MenuItem();
			this.menuSeparator_4 = new System.Windows.Forms.MenuItem();
			this.menuItem_SlideShow = new System.Windows.Forms.MenuItem();
			this.menuSeparator_3 = new System.Windows.Forms.MenuItem();
			this.menuItem_WebShare = new System.Windows.Forms.MenuItem();
			this.menuItem_RemoveWebAlbum = new System.Windows.Forms.MenuItem();
			this.menuItem_WebAlbumProperties = new System.Windows.Forms.MenuItem();
			this.menuSeparator_24 = new System.Windows.Forms.MenuItem();
			this.menuItem_SetWallpaper = new System.Windows.Forms.MenuItem();
			this.menuSeparator_26 = new System.Windows.Forms.MenuItem();
			this.menuItem_MemberInfo2 = new System.Windows.Forms.MenuItem();
			this.subMenu_Help = new System.Windows.Forms.MenuItem();
			this.helpMenu_Contents = new System.Windows.Forms.MenuItem();
			this.helpMenu_Index = new System.Windows.Forms.MenuItem();
			this.helpMenu_Search = new System.Windows.Forms.MenuItem();
			this.helpMenu_Tutorial = new System.Windows.Forms.MenuItem();
			this.menuSeparator_11 = new System.Windows.Forms.MenuItem();
			this.menuItem_Welcome = new System.Windows.Forms.MenuItem();
			this.menuSeparator_9 = new System.Windows.Forms.MenuItem();
			this.helpMenu_About = new System.Windows.Forms.MenuItem();
			this.menuSeparator_13 = new System.Windows.Forms.MenuItem();
			this.menuSeparator_14 = new System.Windows.Forms.MenuItem();
			this.toolPanelContainer = new System.Windows.Forms.Panel();
			this.ThumbnailContextMenu_MultipleItems = new System.Windows.Forms.ContextMenu();
			this.contextMenuItem_SetCaptionMultiple = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_SetDateTakenMultiple = new System.Windows.Forms.MenuItem();
			this.menuSeparator_17 = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_RenameMultiple_Batch = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_RenameMultiple_Selected = new System.Windows.Forms.MenuItem();
			this.ThumbContextMenu_Folders_DeletePhotos_Selected = new System.Windows.Forms.MenuItem();
			this.menuSeparator_35 = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_RemoveAllCategories2 = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_RemoveSelectedCategory2 = new System.Windows.Forms.MenuItem();
			this.menuSeparator_37 = new System.Windows.Forms.MenuItem();
			this.contextSubMenu_Stack = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_StackSelectedPhotos = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_UnstackPhotos = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_ShowStackView = new System.Windows.Forms.MenuItem();
			this.viewerPanel = new System.Windows.Forms.Panel();
			this.caldenarPanel = new System.Windows.Forms.Panel();
			this.WebThumbnailContextMenu_SingleItem = new System.Windows.Forms.ContextMenu();
			this.contextMenuItem_SetCaptionWeb = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_SetDateTakenWeb = new System.Windows.Forms.MenuItem();
			this.menuSeparator_18 = new System.Windows.Forms.MenuItem();
			this.menuItemRenameWebPhoto = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteWebPhoto = new System.Windows.Forms.MenuItem();
			this.menuSeparator_19 = new System.Windows.Forms.MenuItem();
			this.menuItem_DownloadWebPhoto = new System.Windows.Forms.MenuItem();
			this.menuSeparator_20 = new System.Windows.Forms.MenuItem();
			this.menuItemWebPhotoProperties = new System.Windows.Forms.MenuItem();
			this.WebThumbnailContextMenu_MultipleItems = new System.Windows.Forms.ContextMenu();
			this.contextMenuItem_SetCaptionWebMultiple = new System.Windows.Forms.MenuItem();
			this.contextMenuItem_SetDateTakenWebMultiple = new System.Windows.Forms.MenuItem();
			this.menuSeparator_23 = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteWebPhotos = new System.Windows.Forms.MenuItem();
			this.menuSeparator_28 = new System.Windows.Forms.MenuItem();
			this.menuItemDownloadWebPhotos = new System.Windows.Forms.MenuItem();
			this.verticalSplitter = new Normero.PhotoFinale.Controls.PictureSplitter();
			this.searchContainer = new System.Windows.Forms.Panel();
			this.menuItem_Suggestion = new System.Windows.Forms.MenuItem();
			this.menuItem_Support = new System.Windows.Forms.MenuItem();
			this.menuItem_GetPremium = new System.Windows.Forms.MenuItem();
			this.menuSeparator_39 = new System.Windows.Forms.MenuItem();
			this.thumbOuterPanel.SuspendLayout();
			this.thumbControlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarMainPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarZoomPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusbarImagePanel)).BeginInit();
			this.SuspendLayout();
			// 
			// folderPanel
			// 
			this.folderPanel.BackColor = System.Drawing.Color.LightGray;
			this.folderPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.folderPanel.Location = new System.Drawing.Point(0, 0);
			this.folderPanel.Name = "folderPanel";
			this.folderPanel.Size = new System.Drawing.Size(163, 535);
			this.folderPanel.TabIndex = 0;
			// 
			// thumbOuterPanel
			// 
			this.thumbOuterPanel.BackColor = System.Drawing.Color.LightGray;
			this.thumbOuterPanel.Controls.Add(this._thumbBrowser);
			this.thumbOuterPanel.Controls.Add(this.thumbControlPanel);
			this.thumbOuterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.thumbOuterPanel.DockPadding.Bottom = 1;
			this.thumbOuterPanel.DockPadding.Left = 5;
			this.thumbOuterPanel.DockPadding.Right = 5;
			this.thumbOuterPanel.DockPadding.Top = 2;
			this.thumbOuterPanel.Location = new System.Drawing.Point(169, 363);
			this.thumbOuterPanel.Name = "thumbOuterPanel";
			this.thumbOuterPanel.Size = new System.Drawing.Size(474, 172);
			this.thumbOuterPanel.TabIndex = 4;
			// 
			// _thumbBrowser
			// 
			this._thumbBrowser.AllowDrop = true;
			this._thumbBrowser.DisplayDetail = Normero.PhotoFinale.Base.DisplayDetail.SomeDetail;
			this._thumbBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._thumbBrowser.DragSource = "";
			this._thumbBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._thumbBrowser.Location = new System.Drawing.Point(5, 33);
			this._thumbBrowser.Name = "_thumbBrowser";
			this._thumbBrowser.Photos = null;
			this._thumbBrowser.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._thumbBrowser.Size = new System.Drawing.Size(464, 138);
			this._thumbBrowser.SkinColor = System.Drawing.Color.Empty;
			this._thumbBrowser.StackPhotos = true;
			this._thumbBrowser.TabIndex = 0;
			this._thumbBrowser.TabStop = true;
			this._thumbBrowser.ThumbScale = 7;
			this._thumbBrowser.ThumbSize = new System.Drawing.Size(105, 105);
			this._thumbBrowser.RightClick += new ThumbBrowser.RightClickEventHandler(this.thumbBrowser_RightClick);
			this._thumbBrowser.ThumbDoubleClick += new ThumbBrowser.DoubleClickEventHandler(this.thumbBrowser_ThumbDoubleClick);
			this._thumbBrowser.DisplayDetailChanged += new ThumbBrowser.DisplayDetailChangedEventHandler(this.thumbBrowser_DisplayDetailChanged);
			this._thumbBrowser.SelectionChanged += new ThumbBrowser.SelectionChangedEventHandler(this.thumbBrowser_SelectionChanged);
			this._thumbBrowser.StatusInfoChanged += new ThumbBrowser.StatusInfoChangedEventHandler(this.StatusInfoChanged);
			// 
			// thumbControlPanel
			// 
			this.thumbControlPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.thumbControlPanel.Controls.Add(this.ratingControl);
			this.thumbControlPanel.Controls.Add(this.previous);
			this.thumbControlPanel.Controls.Add(this.next);
			this.thumbControlPanel.Controls.Add(this.thumbSlider);
			this.thumbControlPanel.Controls.Add(this.displayDetailList);
			this.thumbControlPanel.Controls.Add(this.toolbar_Delete);
			this.thumbControlPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.thumbControlPanel.Location = new System.Drawing.Point(5, 2);
			this.thumbControlPanel.Name = "thumbControlPanel";
			this.thumbControlPanel.Size = new System.Drawing.Size(464, 31);
			this.thumbControlPanel.TabIndex = 8;
			// 
			// ratingControl
			// 
			this.ratingControl.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ratingControl.Location = new System.Drawing.Point(294, 4);
			this.ratingControl.Name = "ratingControl";
			this.ratingControl.Rating = 0;
			this.ratingControl.Size = new System.Drawing.Size(87, 18);
			this.ratingControl.TabIndex = 69;
			this.ratingControl.ValueChanged += new RatingPanel.ValueChangedHandler(this.ratingControl_ValueChanged);
			// 
			// previous
			// 
			this.previous.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.previous.BackColor = System.Drawing.Color.Transparent;
			this.previous.ButtonImage = ((System.Drawing.Image)(resources.GetObject("previous.ButtonImage")));
			this.previous.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("previous.ButtonImageHover")));
			this.previous.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f);
			this.previous.Image = null;
			this.previous.Location = new System.Drawing.Point(192, 2);
			this.previous.Name = "previous";
			this.previous.PadLeft = 0;
			this.previous.PadMiddle = -1;
			this.previous.PadTop = 0;
			this.previous.RepeatOnHold = true;
			this.previous.RepeatOnHoldInitialDelay = 2000;
			this.previous.RepeatOnHoldInterval = 2000;
			this.previous.ShowPress = true;
			this.previous.Size = new System.Drawing.Size(38, 24);
			this.previous.TabIndex = 8;
			this.previous.Text = "<";
			this.previous.Tooltip = "";
			this.previous.Click += new System.EventHandler(this.previous_Click);
			// 
			// next
			// 
			this.next.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.next.BackColor = System.Drawing.Color.Transparent;
			this.next.ButtonImage = ((System.Drawing.Image)(resources.GetObject("next.ButtonImage")));
			this.next.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("next.ButtonImageHover")));
			this.next.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f);
			this.next.Image = null;
			this.next.Location = new System.Drawing.Point(234, 2);
			this.next.Name = "next";
			this.next.PadLeft = 0;
			this.next.PadMiddle = -1;
			this.next.PadTop = 0;
			this.next.RepeatOnHold = true;
			this.next.RepeatOnHoldInitialDelay = 2000;
			this.next.RepeatOnHoldInterval = 2000;
			this.next.ShowPress = true;
			this.next.Size = new System.Drawing.Size(38, 24);
			this.next.TabIndex = 9;
			this.next.Text = ">";
			this.next.Tooltip = "";
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// thumbSlider
			// 
			this.thumbSlider.Location = new System.Drawing.Point(93, 4);
			this.thumbSlider.Maximum = 11;
			this.thumbSlider.Name = "thumbSlider";
			this.thumbSlider.Size = new System.Drawing.Size(83, 22);
			this.thumbSlider.SliderBackground = ((System.Drawing.Bitmap)(resources.GetObject("thumbSlider.SliderBackground")));
			this.thumbSlider.TabIndex = 68;
			this.thumbSlider.TrackerImageList = this.sliderImageListEx;
			this.thumbSlider.ValueChange += new System.EventHandler(this.thumbSlider_ValueChange);
			// 
			// sliderImageListEx
			// 
			this.sliderImageListEx.Images.AddRange(new System.Drawing.Image[] {
																				((System.Drawing.Image)(resources.GetObject("sliderImageListEx.Images"))),
																				((System.Drawing.Image)(resources.GetObject("sliderImageListEx.Images1"))),
																				((System.Drawing.Image)(resources.GetObject("sliderImageListEx.Images2"))),
																				((System.Drawing.Image)(resources.GetObject("sliderImageListEx.Images3")))});
			this.sliderImageListEx.ImageSize = new System.Drawing.Size(13, 15);
			// 
			// displayDetailList
			// 
			this.displayDetailList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.displayDetailList.DropDownWidth = 63;
			this.displayDetailList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.displayDetailList.ItemHeight = 13;
			this.displayDetailList.Location = new System.Drawing.Point(4, 4);
			this.displayDetailList.Name = "displayDetailList";
			this.displayDetailList.Size = new System.Drawing.Size(68, 21);
			this.displayDetailList.TabIndex = 0;
			this.displayDetailList.SelectedIndexChanged += new System.EventHandler(this.displayDetailList_SelectedIndexChanged);
			// 
			// toolbar_Delete
			// 
			this.toolbar_Delete.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolbar_Delete.BackColor = System.Drawing.Color.Transparent;
			this.toolbar_Delete.ButtonImage = ((System.Drawing.Image)(resources.GetObject("toolbar_Delete.ButtonImage")));
			this.toolbar_Delete.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("toolbar_Delete.ButtonImageHover")));
			this.toolbar_Delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f);
			this.toolbar_Delete.ForeColor = System.Drawing.Color.DarkRed;
			this.toolbar_Delete.Image = null;
			this.toolbar_Delete.Location = new System.Drawing.Point(403, 2);
			this.toolbar_Delete.Name = "toolbar_Delete";
			this.toolbar_Delete.PadLeft = 0;
			this.toolbar_Delete.PadMiddle = -3;
			this.toolbar_Delete.PadTop = 0;
			this.toolbar_Delete.RepeatOnHold = false;
			this.toolbar_Delete.RepeatOnHoldInitialDelay = 1000;
			this.toolbar_Delete.RepeatOnHoldInterval = 500;
			this.toolbar_Delete.ShowPress = true;
			this.toolbar_Delete.Size = new System.Drawing.Size(21, 24);
			this.toolbar_Delete.TabIndex = 70;
			this.toolbar_Delete.Text = "x";
			this.toolbar_Delete.Tooltip = "Delete Selected Photos";
			this.toolbar_Delete.Click += new System.EventHandler(this.toolbar_Delete_Click);
			// 
			// ThumbnailContextMenu_SingleItem
			// 
			this.ThumbnailContextMenu_SingleItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											 this.contextMenuItem_SetCaption,
																											 this.contextMenuItem_SetDateTaken,
																											 this.menuSeparator_6,
																											 this.ThumbContextMenu_Folders_EditPhoto,
																											 this.ThumbContextMenu_Folders_DeletePhoto,
																											 this.ThumbContextMenu_Folders_RenamePhoto,
																											 this.menuSeparator_8,
																											 this.contextMenuItem_RemoveAllCategories,
																											 this.contextMenuItem_RemoveSelectedCategory,
																											 this.menuSeparator_1,
																											 this.contextSubMenu_Stack_SingleSelection,
																											 this.menuSeparator_12,
																											 this.ThumbContextMenu_Folders_PhotoProperties});
			this.ThumbnailContextMenu_SingleItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ThumbnailContextMenu_SingleItem.Popup += new System.EventHandler(this.ThumbContextMenu_Folders_NoItemsSelected_Popup);
			// 
			// contextMenuItem_SetCaption
			// 
			this.contextMenuItem_SetCaption.Index = 0;
			this.contextMenuItem_SetCaption.Text = "Set Caption...";
			this.contextMenuItem_SetCaption.Click += new System.EventHandler(this.contextMenuItem_SetCaption_Click);
			// 
			// contextMenuItem_SetDateTaken
			// 
			this.contextMenuItem_SetDateTaken.Index = 1;
			this.contextMenuItem_SetDateTaken.Text = "Set Date Taken...";
			this.contextMenuItem_SetDateTaken.Click += new System.EventHandler(this.contextMenuItem_SetDateTaken_Click);
			// 
			// menuSeparator_6
			// 
			this.menuSeparator_6.Index = 2;
			this.menuSeparator_6.Text = "-";
			// 
			// ThumbContextMenu_Folders_EditPhoto
			// 
			this.ThumbContextMenu_Folders_EditPhoto.Index = 3;
			this.ThumbContextMenu_Folders_EditPhoto.Text = "&Edit...";
			this.ThumbContextMenu_Folders_EditPhoto.Click += new System.EventHandler(this.ThumbContextMenu_Folders_EditPhoto_Click);
			// 
			// ThumbContextMenu_Folders_DeletePhoto
			// 
			this.ThumbContextMenu_Folders_DeletePhoto.Index = 4;
			this.ThumbContextMenu_Folders_DeletePhoto.Text = "&Delete";
			this.ThumbContextMenu_Folders_DeletePhoto.Click += new System.EventHandler(this.ThumbContextMenu_Folders_DeletePhoto_Click);
			// 
			// ThumbContextMenu_Folders_RenamePhoto
			// 
			this.ThumbContextMenu_Folders_RenamePhoto.Index = 5;
			this.ThumbContextMenu_Folders_RenamePhoto.Text = "&Rename File...";
			this.ThumbContextMenu_Folders_RenamePhoto.Click += new System.EventHandler(this.menuItem_Rename_Click);
			// 
			// menuSeparator_8
			// 
			this.menuSeparator_8.Index = 6;
			this.menuSeparator_8.Text = "-";
			// 
			// contextMenuItem_RemoveAllCategories
			// 
			this.contextMenuItem_RemoveAllCategories.Index = 7;
			this.contextMenuItem_RemoveAllCategories.Text = "Remove from all Categories";
			this.contextMenuItem_RemoveAllCategories.Click += new System.EventHandler(this.contextMenuItem_RemoveAllCategories_Click);
			// 
			// contextMenuItem_RemoveSelectedCategory
			// 
			this.contextMenuItem_RemoveSelectedCategory.Index = 8;
			this.contextMenuItem_RemoveSelectedCategory.Text = "Remove from selected Category";
			this.contextMenuItem_RemoveSelectedCategory.Click += new System.EventHandler(this.contextMenuItem_RemoveSelectedCategory_Click);
			// 
			// menuSeparator_1
			// 
			this.menuSeparator_1.Enabled = false;
			this.menuSeparator_1.Index = 9;
			this.menuSeparator_1.Text = "-";
			// 
			// contextSubMenu_Stack_SingleSelection
			// 
			this.contextSubMenu_Stack_SingleSelection.Index = 10;
			this.contextSubMenu_Stack_SingleSelection.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																												 this.contextMenuItem_UnstackPhotos_SingleSelection,
																												 this.contextMenuItem_ShowStackView_SingleSelection});
			this.contextSubMenu_Stack_SingleSelection.Text = "Stack";
			// 
			// contextMenuItem_UnstackPhotos_SingleSelection
			// 
			this.contextMenuItem_UnstackPhotos_SingleSelection.Index = 0;
			this.contextMenuItem_UnstackPhotos_SingleSelection.Text = "Unstack Photos";
			this.contextMenuItem_UnstackPhotos_SingleSelection.Click += new System.EventHandler(this.contextMenuItem_UnstackPhotos_SingleSelection_Click);
			// 
			// contextMenuItem_ShowStackView_SingleSelection
			// 
			this.contextMenuItem_ShowStackView_SingleSelection.Index = 1;
			this.contextMenuItem_ShowStackView_SingleSelection.Text = "Show Stack View...";
			this.contextMenuItem_ShowStackView_SingleSelection.Click += new System.EventHandler(this.contextMenuItem_ShowStackView_SingleSelection_Click);
			// 
			// menuSeparator_12
			// 
			this.menuSeparator_12.Index = 11;
			this.menuSeparator_12.Text = "-";
			// 
			// ThumbContextMenu_Folders_PhotoProperties
			// 
			this.ThumbContextMenu_Folders_PhotoProperties.Index = 12;
			this.ThumbContextMenu_Folders_PhotoProperties.Text = "&Photo Properties...";
			this.ThumbContextMenu_Folders_PhotoProperties.Click += new System.EventHandler(this.ThumbContextMenu_Folders_PhotoProperties_Click);
			// 
			// viewerContextMenu
			// 
			this.viewerContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.viewerContextMenu_Copy,
																							  this.viewerContextMenu_SetWallpaper,
																							  this.viewerContextMenu_PhotoProperties});
			this.viewerContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// viewerContextMenu_Copy
			// 
			this.viewerContextMenu_Copy.Index = 0;
			this.viewerContextMenu_Copy.Text = "&Copy";
			this.viewerContextMenu_Copy.Click += new System.EventHandler(this.viewerContextMenu_Copy_Click);
			// 
			// viewerContextMenu_SetWallpaper
			// 
			this.viewerContextMenu_SetWallpaper.Index = 1;
			this.viewerContextMenu_SetWallpaper.Text = "Set Photo as &Desktop Wallpaper...";
			this.viewerContextMenu_SetWallpaper.Click += new System.EventHandler(this.viewerContextMenu_SetWallpaper_Click);
			// 
			// viewerContextMenu_PhotoProperties
			// 
			this.viewerContextMenu_PhotoProperties.Index = 2;
			this.viewerContextMenu_PhotoProperties.Text = "&Photo Properties...";
			this.viewerContextMenu_PhotoProperties.Click += new System.EventHandler(this.viewerContextMenu_PhotoProperties_Click);
			// 
			// horizontalSplitter
			// 
			this.horizontalSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.horizontalSplitter.HandleImage = ((System.Drawing.Image)(resources.GetObject("horizontalSplitter.HandleImage")));
			this.horizontalSplitter.Image = ((System.Drawing.Image)(resources.GetObject("horizontalSplitter.Image")));
			this.horizontalSplitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.horizontalSplitter.Location = new System.Drawing.Point(169, 357);
			this.horizontalSplitter.Name = "horizontalSplitter";
			this.horizontalSplitter.Size = new System.Drawing.Size(474, 6);
			this.horizontalSplitter.TabIndex = 3;
			this.horizontalSplitter.TabStop = false;
			// 
			// statusBar
			// 
			this.statusBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.statusBar.Location = new System.Drawing.Point(0, 535);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarMainPanel,
																						 this.statusBarZoomPanel,
																						 this.statusbarImagePanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(953, 22);
			this.statusBar.TabIndex = 6;
			this.statusBar.Text = "Photo Finale";
			// 
			// statusBarMainPanel
			// 
			this.statusBarMainPanel.Text = "Photo Finale";
			this.statusBarMainPanel.Width = 700;
			// 
			// statusBarZoomPanel
			// 
			this.statusBarZoomPanel.Text = " Zoom:";
			// 
			// statusbarImagePanel
			// 
			this.statusbarImagePanel.Width = 200;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.subMenu_File,
																					 this.subMenu_Edit,
																					 this.subMenu_View,
																					 this.subMenu_Organize,
																					 this.subMenu_Share,
																					 this.subMenu_Help});
			// 
			// subMenu_File
			// 
			this.subMenu_File.Index = 0;
			this.subMenu_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.subMenu_GetPhotos,
																						 this.menuSeparator_15,
																						 this.menuItem_Open,
																						 this.menuItem_Save,
																						 this.menuItem_SaveAs,
																						 this.menuSeparator_21,
																						 this.menuItem_CreateDVD,
																						 this.menuSeparator_33,
																						 this.menuItem_PrintSetup,
																						 this.menuItem_PrintMultiPhoto,
																						 this.menuSeparator_34,
																						 this.menuItem_Order,
																						 this.menuSeparator_36,
																						 this.menuItem_Exit});
			this.subMenu_File.Text = " &File ";
			this.subMenu_File.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// subMenu_GetPhotos
			// 
			this.subMenu_GetPhotos.Index = 0;
			this.subMenu_GetPhotos.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItem_AddFolder,
																							  this.menuItem_ImageTransfer,
																							  this.menuItem_ScannerImageTransfer,
																							  this.menuItem_AutoFind});
			this.subMenu_GetPhotos.Text = "&Get Photos";
			// 
			// menuItem_AddFolder
			// 
			this.menuItem_AddFolder.Index = 0;
			this.menuItem_AddFolder.Text = "&Add Photos from Folder...";
			this.menuItem_AddFolder.Click += new System.EventHandler(this.getPhotos_AddFolder_Click);
			// 
			// menuItem_ImageTransfer
			// 
			this.menuItem_ImageTransfer.Index = 1;
			this.menuItem_ImageTransfer.Text = "From &Camera, Card Reader, or CD...";
			this.menuItem_ImageTransfer.Click += new System.EventHandler(this.menuItem_ImageTransfer_Click);
			// 
			// menuItem_ScannerImageTransfer
			// 
			this.menuItem_ScannerImageTransfer.Index = 2;
			this.menuItem_ScannerImageTransfer.Text = "From Sca&nner...";
			this.menuItem_ScannerImageTransfer.Click += new System.EventHandler(this.menuItem_ScannerImageTransfer_Click);
			// 
			// menuItem_AutoFind
			// 
			this.menuItem_AutoFind.Index = 3;
			this.menuItem_AutoFind.Text = "&Find Photos Automatically...";
			this.menuItem_AutoFind.Click += new System.EventHandler(this.menuItem_AutoFind_Click);
			// 
			// menuSeparator_15
			// 
			this.menuSeparator_15.Index = 1;
			this.menuSeparator_15.Text = "-";
			// 
			// menuItem_Open
			// 
			this.menuItem_Open.Index = 2;
			this.menuItem_Open.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItem_Open.Text = "&Open...";
			this.menuItem_Open.Click += new System.EventHandler(this.menuItem_Open_Click);
			// 
			// menuItem_Save
			// 
			this.menuItem_Save.Index = 3;
			this.menuItem_Save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem_Save.Text = "Sa&ve";
			this.menuItem_Save.Click += new System.EventHandler(this.menuItem_Save_Click);
			// 
			// menuItem_SaveAs
			// 
			this.menuItem_SaveAs.Index = 4;
			this.menuItem_SaveAs.Shortcut = System.Windows.Forms.Shortcut.F12;
			this.menuItem_SaveAs.Text = "Save &As...";
			this.menuItem_SaveAs.Click += new System.EventHandler(this.menuItem_SaveAs_Click);
			// 
			// menuSeparator_21
			// 
			this.menuSeparator_21.Index = 5;
			this.menuSeparator_21.Text = "-";
			// 
			// menuItem_CreateDVD
			// 
			this.menuItem_CreateDVD.Index = 6;
			this.menuItem_CreateDVD.Text = "&Backup to DVD or CD...";
			this.menuItem_CreateDVD.Click += new System.EventHandler(this.menuItemCreateDVD_Click);
			// 
			// menuSeparator_33
			// 
			this.menuSeparator_33.Index = 7;
			this.menuSeparator_33.Text = "-";
			// 
			// menuItem_PrintSetup
			// 
			this.menuItem_PrintSetup.Index = 8;
			this.menuItem_PrintSetup.Text = "Print &Setup...";
			this.menuItem_PrintSetup.Click += new System.EventHandler(this.menuItem_PrintSetup_Click);
			// 
			// menuItem_PrintMultiPhoto
			// 
			this.menuItem_PrintMultiPhoto.Index = 9;
			this.menuItem_PrintMultiPhoto.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem_PrintMultiPhoto.Text = "&Print...";
			this.menuItem_PrintMultiPhoto.Click += new System.EventHandler(this.menuPrint_Click);
			// 
			// menuSeparator_34
			// 
			this.menuSeparator_34.Index = 10;
			this.menuSeparator_34.Text = "-";
			// 
			// menuItem_Order
			// 
			this.menuItem_Order.Index = 11;
			this.menuItem_Order.ShowShortcut = false;
			this.menuItem_Order.Text = "O&rder...";
			this.menuItem_Order.Click += new System.EventHandler(this.orderWizardMenuItem_Click);
			// 
			// menuSeparator_36
			// 
			this.menuSeparator_36.Index = 12;
			this.menuSeparator_36.Text = "-";
			// 
			// menuItem_Exit
			// 
			this.menuItem_Exit.Index = 13;
			this.menuItem_Exit.Text = "E&xit";
			this.menuItem_Exit.Click += new System.EventHandler(this.menuItem_Exit_Click);
			// 
			// subMenu_Edit
			// 
			this.subMenu_Edit.Index = 1;
			this.subMenu_Edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.editMenu_Undo,
																						 this.editMenu_Redo,
																						 this.menuSeparator_29,
																						 this.editMenu_CopyPhoto,
																						 this.editMenu_Paste,
																						 this.editMenu_DeletePhoto,
																						 this.menuItem_SelectAll,
																						 this.menuSeparator_30,
																						 this.subMenu_Correct,
																						 this.subMenu_Effects,
																						 this.subMenu_Rotate,
																						 this.menuItem_Resize,
																						 this.menuItem_Rename,
																						 this.menuSeparator_2,
																						 this.menuItem_AddText,
																						 this.menuItem_AddGraphic,
																						 this.menuItem_AddPictureInPicture,
																						 this.menuSeparator_22,
																						 this.subMenu_SetText,
																						 this.menuSeparator_31,
																						 this.menuItem_Batch,
																						 this.menuItem_RenameMultiple,
																						 this.menuSeparator_32,
																						 this.menuItem_PhotoProperties,
																						 this.menuSeparator_7,
																						 this.editMenu_Options});
			this.subMenu_Edit.Text = " &Edit ";
			this.subMenu_Edit.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// editMenu_Undo
			// 
			this.editMenu_Undo.Enabled = false;
			this.editMenu_Undo.Index = 0;
			this.editMenu_Undo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			this.editMenu_Undo.Text = "&Undo";
			this.editMenu_Undo.Click += new System.EventHandler(this.menuEditUndo_Click);
			// 
			// editMenu_Redo
			// 
			this.editMenu_Redo.Enabled = false;
			this.editMenu_Redo.Index = 1;
			this.editMenu_Redo.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			this.editMenu_Redo.Text = "&Redo";
			this.editMenu_Redo.Click += new System.EventHandler(this.editMenu_Redo_Click);
			// 
			// menuSeparator_29
			// 
			this.menuSeparator_29.Index = 2;
			this.menuSeparator_29.Text = "-";
			// 
			// editMenu_CopyPhoto
			// 
			this.editMenu_CopyPhoto.Index = 3;
			this.editMenu_CopyPhoto.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.editMenu_CopyPhoto.Text = "Copy &Viewer Photo";
			this.editMenu_CopyPhoto.Click += new System.EventHandler(this.editMenu_CopyPhoto_Click);
			// 
			// editMenu_Paste
			// 
			this.editMenu_Paste.Index = 4;
			this.editMenu_Paste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.editMenu_Paste.Text = "&Paste";
			this.editMenu_Paste.Click += new System.EventHandler(this.editMenu_PastePhoto_Click);
			// 
			// editMenu_DeletePhoto
			// 
			this.editMenu_DeletePhoto.Enabled = false;
			this.editMenu_DeletePhoto.Index = 5;
			this.editMenu_DeletePhoto.Text = "&Delete";
			this.editMenu_DeletePhoto.Click += new System.EventHandler(this.editMenu_DeletePhoto_Click);
			// 
			// menuItem_SelectAll
			// 
			this.menuItem_SelectAll.Index = 6;
			this.menuItem_SelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuItem_SelectAll.Text = "&Select All";
			this.menuItem_SelectAll.Click += new System.EventHandler(this.menuItem_SelectAll_Click);
			// 
			// menuSeparator_30
			// 
			this.menuSeparator_30.Index = 7;
			this.menuSeparator_30.Text = "-";
			// 
			// subMenu_Correct
			// 
			this.subMenu_Correct.Index = 8;
			this.subMenu_Correct.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem_AutoFix,
																							this.menuItem_RemoveRedEye,
																							this.menuItem_Crop,
																							this.menuItem_Straighten,
																							this.menuItem_RemoveNoise,
																							this.menuItem_AutoLight,
																							this.menuItem_LightColor});
			this.subMenu_Correct.Text = "&Correct";
			this.subMenu_Correct.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// menuItem_AutoFix
			// 
			this.menuItem_AutoFix.Index = 0;
			this.menuItem_AutoFix.Shortcut = System.Windows.Forms.Shortcut.F8;
			this.menuItem_AutoFix.Text = "&Auto Fix";
			this.menuItem_AutoFix.Click += new System.EventHandler(this.menuItem_AutoFix_Click);
			// 
			// menuItem_RemoveRedEye
			// 
			this.menuItem_RemoveRedEye.Index = 1;
			this.menuItem_RemoveRedEye.Text = "Remove Red Eye...";
			this.menuItem_RemoveRedEye.Click += new System.EventHandler(this.menuItem_RemoveRedEye_Click);
			// 
			// menuItem_Crop
			// 
			this.menuItem_Crop.Index = 2;
			this.menuItem_Crop.Text = "Crop...";
			this.menuItem_Crop.Click += new System.EventHandler(this.menuItem_Crop_Click);
			// 
			// menuItem_Straighten
			// 
			this.menuItem_Straighten.Index = 3;
			this.menuItem_Straighten.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			this.menuItem_Straighten.Text = "Straighten...";
			this.menuItem_Straighten.Click += new System.EventHandler(this.menuItem_Straighten_Click);
			// 
			// menuItem_RemoveNoise
			// 
			this.menuItem_RemoveNoise.Index = 4;
			this.menuItem_RemoveNoise.Text = "&Remove Dust and Scratches";
			this.menuItem_RemoveNoise.Click += new System.EventHandler(this.effectsMenu_RemoveNoise_Click);
			// 
			// menuItem_AutoLight
			// 
			this.menuItem_AutoLight.Index = 5;
			this.menuItem_AutoLight.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.menuItem_AutoLight.Text = "Auto &Light";
			this.menuItem_AutoLight.Click += new System.EventHandler(this.effectsMenu_Contrast_Click);
			// 
			// menuItem_LightColor
			// 
			this.menuItem_LightColor.Index = 6;
			this.menuItem_LightColor.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			this.menuItem_LightColor.Text = "&More Adjustments...";
			this.menuItem_LightColor.Click += new System.EventHandler(this.menuItem_LightColor_Click);
			// 
			// subMenu_Effects
			// 
			this.subMenu_Effects.Index = 9;
			this.subMenu_Effects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.effectsMenu_BlackAndWhite,
																							this.effectsMenu_Sepia,
																							this.effectsMenu_SoftFocus});
			this.subMenu_Effects.Text = "E&ffects";
			this.subMenu_Effects.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// effectsMenu_BlackAndWhite
			// 
			this.effectsMenu_BlackAndWhite.Index = 0;
			this.effectsMenu_BlackAndWhite.Text = "&Black and White";
			this.effectsMenu_BlackAndWhite.Click += new System.EventHandler(this.effectsMenu_BlackAndWhite_Click);
			// 
			// effectsMenu_Sepia
			// 
			this.effectsMenu_Sepia.Index = 1;
			this.effectsMenu_Sepia.Text = "&Sepia Tone";
			this.effectsMenu_Sepia.Click += new System.EventHandler(this.effectsMenu_Sepia_Click);
			// 
			// effectsMenu_SoftFocus
			// 
			this.effectsMenu_SoftFocus.Index = 2;
			this.effectsMenu_SoftFocus.Text = "Soft &Focus";
			this.effectsMenu_SoftFocus.Click += new System.EventHandler(this.effectsMenu_SoftFocus_Click);
			// 
			// subMenu_Rotate
			// 
			this.subMenu_Rotate.Index = 10;
			this.subMenu_Rotate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem_RotateLeft,
																							this.menuItem_RotateRight,
																							this.menuItem_Mirror,
																							this.menuItem_Flip,
																							this.menuItem_Straighten2});
			this.subMenu_Rotate.Text = "Rotat&e";
			// 
			// menuItem_RotateLeft
			// 
			this.menuItem_RotateLeft.Index = 0;
			this.menuItem_RotateLeft.Text = "Left";
			this.menuItem_RotateLeft.Click += new System.EventHandler(this.menuItem_RotateLeft_Click);
			// 
			// menuItem_RotateRight
			// 
			this.menuItem_RotateRight.Index = 1;
			this.menuItem_RotateRight.Text = "Right";
			this.menuItem_RotateRight.Click += new System.EventHandler(this.menuItem_RotateRight_Click);
			// 
			// menuItem_Mirror
			// 
			this.menuItem_Mirror.Index = 2;
			this.menuItem_Mirror.Text = "Mi&rror";
			this.menuItem_Mirror.Click += new System.EventHandler(this.menuItem_Mirror_Click);
			// 
			// menuItem_Flip
			// 
			this.menuItem_Flip.Index = 3;
			this.menuItem_Flip.Text = "&Flip";
			this.menuItem_Flip.Click += new System.EventHandler(this.menuItem_flip_Click);
			// 
			// menuItem_Straighten2
			// 
			this.menuItem_Straighten2.Index = 4;
			this.menuItem_Straighten2.Text = "Straighten...";
			this.menuItem_Straighten2.Click += new System.EventHandler(this.menuItemStraighten2_Click);
			// 
			// menuItem_Resize
			// 
			this.menuItem_Resize.Index = 11;
			this.menuItem_Resize.Text = "Re&size...";
			this.menuItem_Resize.Click += new System.EventHandler(this.menuItem_Resize_Click);
			// 
			// menuItem_Rename
			// 
			this.menuItem_Rename.Index = 12;
			this.menuItem_Rename.Text = "&Rename File...";
			this.menuItem_Rename.Click += new System.EventHandler(this.menuItem_Rename_Click);
			// 
			// menuSeparator_2
			// 
			this.menuSeparator_2.Index = 13;
			this.menuSeparator_2.Text = "-";
			// 
			// menuItem_AddText
			// 
			this.menuItem_AddText.Index = 14;
			this.menuItem_AddText.Text = "Add &Text...";
			this.menuItem_AddText.Click += new System.EventHandler(this.menuItem_AddText_Click);
			// 
			// menuItem_AddGraphic
			// 
			this.menuItem_AddGraphic.Index = 15;
			this.menuItem_AddGraphic.Text = "Add Clip &Art...";
			this.menuItem_AddGraphic.Click += new System.EventHandler(this.menuItem_AddGraphic_Click);
			// 
			// menuItem_AddPictureInPicture
			// 
			this.menuItem_AddPictureInPicture.Index = 16;
			this.menuItem_AddPictureInPicture.Text = "Add P&icture in Picture...";
			this.menuItem_AddPictureInPicture.Click += new System.EventHandler(this.menuItem_AddPictureInPicture_Click);
			// 
			// menuSeparator_22
			// 
			this.menuSeparator_22.Index = 17;
			this.menuSeparator_22.Text = "-";
			// 
			// subMenu_SetText
			// 
			this.subMenu_SetText.Index = 18;
			this.subMenu_SetText.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItem_SetCaption,
																							 this.menuItem_SetDateTaken,
																							 this.menuItem_SetDescriptionMainMenu});
			this.subMenu_SetText.Text = "Set Te&xt";
			// 
			// menuSeparator_31
			// 
			this.menuSeparator_31.Index = 19;
			this.menuSeparator_31.Text = "-";
			// 
			// menuItem_Batch
			// 
			this.menuItem_Batch.Index = 20;
			this.menuItem_Batch.Text = "&Work on Multiple Photos  (Batch)...";
			this.menuItem_Batch.Click += new System.EventHandler(this.menuItem_Batch_Click);
			// 
			// menuItem_RenameMultiple
			// 
			this.menuItem_RenameMultiple.Index = 21;
			this.menuItem_RenameMultiple.Text = "Rename &Multiple Photos...";
			this.menuItem_RenameMultiple.Click += new System.EventHandler(this.menuItem_RenameMultiple_Click);
			// 
			// menuSeparator_32
			// 
			this.menuSeparator_32.Index = 22;
			this.menuSeparator_32.Text = "-";
			// 
			// menuItem_PhotoProperties
			// 
			this.menuItem_PhotoProperties.Index = 23;
			this.menuItem_PhotoProperties.Text = "Photo &Properties";
			this.menuItem_PhotoProperties.Click += new System.EventHandler(this.menuPhotoProperties_Click);
			// 
			// menuSeparator_7
			// 
			this.menuSeparator_7.Index = 24;
			this.menuSeparator_7.Text = "-";
			// 
			// editMenu_Options
			// 
			this.editMenu_Options.Index = 25;
			this.editMenu_Options.Text = "&Options...";
			this.editMenu_Options.Click += new System.EventHandler(this.editMenu_Options_Click);
			// 
			// menuItem_SetCaption
			// 
			this.menuItem_SetCaption.Index = 0;
			this.menuItem_SetCaption.Text = "Set Caption...";
			this.menuItem_SetCaption.Click += new System.EventHandler(this.menuItem_SetCaption_Click);
			// 
			// menuItem_SetDateTaken
			// 
			this.menuItem_SetDateTaken.Index = 1;
			this.menuItem_SetDateTaken.Text = "Set Date Taken...";
			this.menuItem_SetDateTaken.Click += new System.EventHandler(this.menuItem_SetDateTaken_Click);
			// 
			// menuItem_SetDescriptionMainMenu
			// 
			this.menuItem_SetDescriptionMainMenu.Index = 2;
			this.menuItem_SetDescriptionMainMenu.Text = "Set Description...";
			this.menuItem_SetDescriptionMainMenu.Click += new System.EventHandler(this.menuItem_SetDescriptionMainMenu_Click);
			// 
			// subMenu_View
			// 
			this.subMenu_View.Index = 2;
			this.subMenu_View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem_SlideShow2,
																						 this.menuSeparator_38,
																						 this.subMenu_Zoom,
																						 this.menuSeparator_27,
																						 this.menuItem_ToolbarSize,
																						 this.menuItem_NavigationPanelSize,
																						 this.menuItem_Calendar,
																						 this.menuItem_InfoDisplayed,
																						 this.menuItem_RestoreOriginalSettings});
			this.subMenu_View.Text = " &View ";
			this.subMenu_View.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// menuItem_SlideShow2
			// 
			this.menuItem_SlideShow2.Index = 0;
			this.menuItem_SlideShow2.Text = "&Slide Show...";
			this.menuItem_SlideShow2.Click += new System.EventHandler(this.menuItem_SlideShow2_Click);
			// 
			// menuSeparator_38
			// 
			this.menuSeparator_38.Index = 1;
			this.menuSeparator_38.Text = "-";
			// 
			// subMenu_Zoom
			// 
			this.subMenu_Zoom.Index = 2;
			this.subMenu_Zoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem_ZoomIn,
																						 this.menuItem_ZoomOut,
																						 this.menuItem_ZoomFit,
																						 this.menuItem_Zoom1to1});
			this.subMenu_Zoom.Text = "&Zoom";
			// 
			// menuItem_ZoomIn
			// 
			this.menuItem_ZoomIn.Index = 0;
			this.menuItem_ZoomIn.Text = "Zoom In";
			this.menuItem_ZoomIn.Click += new System.EventHandler(this.menuItem_ZoomIn_Click);
			// 
			// menuItem_ZoomOut
			// 
			this.menuItem_ZoomOut.Index = 1;
			this.menuItem_ZoomOut.Text = "Zoom Out";
			this.menuItem_ZoomOut.Click += new System.EventHandler(this.menuItem_ZoomOut_Click);
			// 
			// menuItem_ZoomFit
			// 
			this.menuItem_ZoomFit.Index = 2;
			this.menuItem_ZoomFit.Text = "Zoom &Fit\tCtrl+2";
			this.menuItem_ZoomFit.Click += new System.EventHandler(this.menuItem_ZoomFit_Click);
			// 
			// menuItem_Zoom1to1
			// 
			this.menuItem_Zoom1to1.Index = 3;
			this.menuItem_Zoom1to1.Text = "Zoom &1:1\tCtrl+1";
			this.menuItem_Zoom1to1.Click += new System.EventHandler(this.menuItem_Zoom1to1_Click);
			// 
			// menuSeparator_27
			// 
			this.menuSeparator_27.Index = 3;
			this.menuSeparator_27.Text = "-";
			// 
			// menuItem_ToolbarSize
			// 
			this.menuItem_ToolbarSize.Index = 4;
			this.menuItem_ToolbarSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItem_ToolbarSize_Large,
																								 this.menuItem_ToolbarSize_Small,
																								 this.menuItem_ToolbarSize_Hide});
			this.menuItem_ToolbarSize.Text = "T&oolbar";
			// 
			// menuItem_ToolbarSize_Large
			// 
			this.menuItem_ToolbarSize_Large.Index = 0;
			this.menuItem_ToolbarSize_Large.RadioCheck = true;
			this.menuItem_ToolbarSize_Large.Text = "Large";
			this.menuItem_ToolbarSize_Large.Click += new System.EventHandler(this.menuItem_ToolbarSize_Large_Click);
			// 
			// menuItem_ToolbarSize_Small
			// 
			this.menuItem_ToolbarSize_Small.Index = 1;
			this.menuItem_ToolbarSize_Small.RadioCheck = true;
			this.menuItem_ToolbarSize_Small.Text = "Small";
			this.menuItem_ToolbarSize_Small.Click += new System.EventHandler(this.menuItem_ToolbarSize_Small_Click);
			// 
			// menuItem_ToolbarSize_Hide
			// 
			this.menuItem_ToolbarSize_Hide.Index = 2;
			this.menuItem_ToolbarSize_Hide.RadioCheck = true;
			this.menuItem_ToolbarSize_Hide.Text = "Hide";
			this.menuItem_ToolbarSize_Hide.Click += new System.EventHandler(this.menuItem_ToolbarSize_Hide_Click);
			// 
			// menuItem_NavigationPanelSize
			// 
			this.menuItem_NavigationPanelSize.Index = 5;
			this.menuItem_NavigationPanelSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.menuItem_NavigationPanelSize_Large,
																										 this.menuItem_NavigationPanelSize_Small});
			this.menuItem_NavigationPanelSize.Text = "&Navigation";
			// 
			// menuItem_NavigationPanelSize_Large
			// 
			this.menuItem_NavigationPanelSize_Large.Index = 0;
			this.menuItem_NavigationPanelSize_Large.RadioCheck = true;
			this.menuItem_NavigationPanelSize_Large.Text = "Large";
			this.menuItem_NavigationPanelSize_Large.Click += new System.EventHandler(this.menuItem_NavigationPanelSize_Large_Click);
			// 
			// menuItem_NavigationPanelSize_Small
			// 
			this.menuItem_NavigationPanelSize_Small.Index = 1;
			this.menuItem_NavigationPanelSize_Small.RadioCheck = true;
			this.menuItem_NavigationPanelSize_Small.Text = "Small";
			this.menuItem_NavigationPanelSize_Small.Click += new System.EventHandler(this.menuItem_NavigationPanelSize_Small_Click);
			// 
			// menuItem_Calendar
			// 
			this.menuItem_Calendar.Index = 6;
			this.menuItem_Calendar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItem_Calendar_Show,
																							  this.menuItem_Calendar_Hide});
			this.menuItem_Calendar.RadioCheck = true;
			this.menuItem_Calendar.Text = "&Calendar";
			// 
			// menuItem_Calendar_Show
			// 
			this.menuItem_Calendar_Show.Index = 0;
			this.menuItem_Calendar_Show.RadioCheck = true;
			this.menuItem_Calendar_Show.Text = "Show";
			this.menuItem_Calendar_Show.Click += new System.EventHandler(this.menuItem_Calendar_Show_Click);
			// 
			// menuItem_Calendar_Hide
			// 
			this.menuItem_Calendar_Hide.Index = 1;
			this.menuItem_Calendar_Hide.RadioCheck = true;
			this.menuItem_Calendar_Hide.Text = "Hide";
			this.menuItem_Calendar_Hide.Click += new System.EventHandler(this.menuItem_Calendar_Hide_Click);
			// 
			// menuItem_InfoDisplayed
			// 
			this.menuItem_InfoDisplayed.Index = 7;
			this.menuItem_InfoDisplayed.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItem_PhotoOnly,
																								   this.menuItem_SomeDetail,
																								   this.menuItem_MoreDetail,
																								   this.menuItem_TableView});
			this.menuItem_InfoDisplayed.Text = "&Thumbnail Caption";
			// 
			// menuItem_PhotoOnly
			// 
			this.menuItem_PhotoOnly.Index = 0;
			this.menuItem_PhotoOnly.RadioCheck = true;
			this.menuItem_PhotoOnly.Text = "&Photo Only";
			this.menuItem_PhotoOnly.Click += new System.EventHandler(this.menuItem_PhotoOnly_Click);
			// 
			// menuItem_SomeDetail
			// 
			this.menuItem_SomeDetail.Index = 1;
			this.menuItem_SomeDetail.RadioCheck = true;
			this.menuItem_SomeDetail.Text = "Some Detail";
			this.menuItem_SomeDetail.Click += new System.EventHandler(this.menuItem_SomeDetail_Click);
			// 
			// menuItem_MoreDetail
			// 
			this.menuItem_MoreDetail.Index = 2;
			this.menuItem_MoreDetail.RadioCheck = true;
			this.menuItem_MoreDetail.Text = "More Detail";
			this.menuItem_MoreDetail.Click += new System.EventHandler(this.menuItem_MoreDetail_Click);
			// 
			// menuItem_TableView
			// 
			this.menuItem_TableView.Index = 3;
			this.menuItem_TableView.RadioCheck = true;
			this.menuItem_TableView.Text = "Table View";
			this.menuItem_TableView.Click += new System.EventHandler(this.menuItem_TableView_Click);
			// 
			// menuItem_RestoreOriginalSettings
			// 
			this.menuItem_RestoreOriginalSettings.Index = 8;
			this.menuItem_RestoreOriginalSettings.Text = "&Restore Original View Settings";
			this.menuItem_RestoreOriginalSettings.Click += new System.EventHandler(this.menuItem_RestoreOriginalSettings_Click);
			// 
			// subMenu_Organize
			// 
			this.subMenu_Organize.Index = 3;
			this.subMenu_Organize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.subMenu_Sort,
																							 this.subMenu_SortOrder,
																							 this.menuSeparator_16,
																							 this.menuItem_AutoFindOrg,
																							 this.menuSeparator_5,
																							 this.menuItem_AddCategory,
																							 this.menuItem_EditCategory,
																							 this.menuItem_RemoveCategory,
																							 this.menuItem_RemoveFromAllCategories,
																							 this.menuSeparator_10,
																							 this.menuItem_MoveCategoryUp,
																							 this.menuItem_MoveCategoryDown,
																							 this.menuSeparator_44,
																							 this.menuItem_AddFolderOrg,
																							 this.menuItem_RenameFolder,
																							 this.menuItem_RemoveFolder,
																							 this.menuSeparator_25,
																							 this.menuItem_Search,
																							 this.menuSeparator_40,
																							 this.subMenu_Stack});
			this.subMenu_Organize.Text = "&Organize";
			this.subMenu_Organize.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// subMenu_Sort
			// 
			this.subMenu_Sort.Index = 0;
			this.subMenu_Sort.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem_SortDateTaken,
																						 this.menuItem_SortDateChanged,
																						 this.menuItem_SortCaption,
																						 this.menuItem_SortRating,
																						 this.menuItem_SortFileFormat,
																						 this.menuItem_SortFilename,
																						 this.menuItem_SortFileSize,
																						 this.menuItem_SortMegapixels,
																						 this.menuItem_SortCameraModel});
			this.subMenu_Sort.Text = "&Sort By";
			// 
			// subMenu_SortOrder
			// 
			this.subMenu_SortOrder.Index = 1;
			this.subMenu_SortOrder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItem_SortOrder_Ascending,
																							  this.menuItem_SortOrder_Descending});
			this.subMenu_SortOrder.Text = "Sort &Order";
			// 
			// menuItem_SortOrder_Ascending
			// 
			this.menuItem_SortOrder_Ascending.Index = 0;
			this.menuItem_SortOrder_Ascending.RadioCheck = true;
			this.menuItem_SortOrder_Ascending.Text = "&Ascending";
			this.menuItem_SortOrder_Ascending.Click += new System.EventHandler(this.menuItem_SortOrder_Ascending_Click);
			// 
			// menuItem_SortOrder_Descending
			// 
			this.menuItem_SortOrder_Descending.Index = 1;
			this.menuItem_SortOrder_Descending.RadioCheck = true;
			this.menuItem_SortOrder_Descending.Text = "Desce&nding";
			this.menuItem_SortOrder_Descending.Click += new System.EventHandler(this.menuItem_SortOrder_Descending_Click);
			// 
			// menuItem_SortDateTaken
			// 
			this.menuItem_SortDateTaken.Index = 0;
			this.menuItem_SortDateTaken.RadioCheck = true;
			this.menuItem_SortDateTaken.Text = "&Date Taken";
			this.menuItem_SortDateTaken.Click += new System.EventHandler(this.menuitem_SortDateTaken_Click);
			// 
			// menuItem_SortDateChanged
			// 
			this.menuItem_SortDateChanged.Index = 1;
			this.menuItem_SortDateChanged.RadioCheck = true;
			this.menuItem_SortDateChanged.Text = "Dat&e Changed";
			this.menuItem_SortDateChanged.Click += new System.EventHandler(this.menuitem_SortDateChanged_Click);
			// 
			// menuItem_SortCaption
			// 
			this.menuItem_SortCaption.Index = 2;
			this.menuItem_SortCaption.RadioCheck = true;
			this.menuItem_SortCaption.Text = "&Caption";
			this.menuItem_SortCaption.Click += new System.EventHandler(this.menuItem_SortCaption_Click);
			// 
			// menuItem_SortRating
			// 
			this.menuItem_SortRating.Index = 3;
			this.menuItem_SortRating.RadioCheck = true;
			this.menuItem_SortRating.Text = "&Rating";
			this.menuItem_SortRating.Click += new System.EventHandler(this.menuItem_SortRating_Click);
			// 
			// menuItem_SortFileFormat
			// 
			this.menuItem_SortFileFormat.Index = 4;
			this.menuItem_SortFileFormat.RadioCheck = true;
			this.menuItem_SortFileFormat.Text = "File Forma&t";
			this.menuItem_SortFileFormat.Click += new System.EventHandler(this.menuItem_SortFileFormat_Click);
			// 
			// menuItem_SortFilename
			// 
			this.menuItem_SortFilename.Checked = true;
			this.menuItem_SortFilename.Index = 5;
			this.menuItem_SortFilename.RadioCheck = true;
			this.menuItem_SortFilename.Text = "&Filename";
			this.menuItem_SortFilename.Click += new System.EventHandler(this.menuItem_SortFilename_Click);
			// 
			// menuItem_SortFileSize
			// 
			this.menuItem_SortFileSize.Index = 6;
			this.menuItem_SortFileSize.RadioCheck = true;
			this.menuItem_SortFileSize.Text = "File &Size";
			this.menuItem_SortFileSize.Click += new System.EventHandler(this.menuItem_SortFileSize_Click);
			// 
			// menuItem_SortMegapixels
			// 
			this.menuItem_SortMegapixels.Index = 7;
			this.menuItem_SortMegapixels.RadioCheck = true;
			this.menuItem_SortMegapixels.Text = "&Megapixels";
			this.menuItem_SortMegapixels.Click += new System.EventHandler(this.menuItem_SortMegapixels_Click);
			// 
			// menuItem_SortCameraModel
			// 
			this.menuItem_SortCameraModel.Index = 8;
			this.menuItem_SortCameraModel.RadioCheck = true;
			this.menuItem_SortCameraModel.Text = "C&amera Model Name";
			this.menuItem_SortCameraModel.Click += new System.EventHandler(this.menuItem_SortCameraModel_Click);
			// 
			// menuSeparator_16
			// 
			this.menuSeparator_16.Index = 2;
			this.menuSeparator_16.Text = "-";
			// 
			// menuItem_AutoFindOrg
			// 
			this.menuItem_AutoFindOrg.Index = 3;
			this.menuItem_AutoFindOrg.Text = "&Find Photos Automatically...";
			this.menuItem_AutoFindOrg.Click += new System.EventHandler(this.orgMenuItem_AutoFind_Click);
			// 
			// menuSeparator_5
			// 
			this.menuSeparator_5.Index = 4;
			this.menuSeparator_5.Text = "-";
			// 
			// menuItem_AddCategory
			// 
			this.menuItem_AddCategory.Index = 5;
			this.menuItem_AddCategory.Text = "Add &Category...\tCtrl+T";
			this.menuItem_AddCategory.Click += new System.EventHandler(this.menuItem_AddCategory_Click);
			// 
			// menuItem_EditCategory
			// 
			this.menuItem_EditCategory.Index = 6;
			this.menuItem_EditCategory.Text = "&Edit Category...\tCtrl+E";
			this.menuItem_EditCategory.Click += new System.EventHandler(this.menuItem_EditCategory_Click);
			// 
			// menuItem_RemoveCategory
			// 
			this.menuItem_RemoveCategory.Index = 7;
			this.menuItem_RemoveCategory.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menuItem_RemoveCategory.Text = "Remo&ve Category";
			this.menuItem_RemoveCategory.Click += new System.EventHandler(this.menuItem_RemoveCategory_Click);
			// 
			// menuItem_RemoveFromAllCategories
			// 
			this.menuItem_RemoveFromAllCategories.Index = 8;
			this.menuItem_RemoveFromAllCategories.Text = "Re&move Photo from all Categories";
			this.menuItem_RemoveFromAllCategories.Click += new System.EventHandler(this.menuItemPhoto_RemoveFromAllCategories_Click);
			// 
			// menuSeparator_10
			// 
			this.menuSeparator_10.Index = 9;
			this.menuSeparator_10.Text = "-";
			// 
			// menuItem_MoveCategoryUp
			// 
			this.menuItem_MoveCategoryUp.Index = 10;
			this.menuItem_MoveCategoryUp.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.menuItem_MoveCategoryUp.Text = "Move Category Up";
			this.menuItem_MoveCategoryUp.Click += new System.EventHandler(this.menuItem_MoveCategoryUp_Click);
			// 
			// menuItem_MoveCategoryDown
			// 
			this.menuItem_MoveCategoryDown.Index = 11;
			this.menuItem_MoveCategoryDown.Shortcut = System.Windows.Forms.Shortcut.F4;
			this.menuItem_MoveCategoryDown.Text = "Move Category Down";
			this.menuItem_MoveCategoryDown.Click += new System.EventHandler(this.menuItem_MoveCategoryDown_Click);
			// 
			// menuSeparator_44
			// 
			this.menuSeparator_44.Index = 12;
			this.menuSeparator_44.Text = "-";
			// 
			// menuItem_AddFolderOrg
			// 
			this.menuItem_AddFolderOrg.Index = 13;
			this.menuItem_AddFolderOrg.Shortcut = System.Windows.Forms.Shortcut.F2;
			this.menuItem_AddFolderOrg.Text = "&Add Photos from Folder...";
			this.menuItem_AddFolderOrg.Click += new System.EventHandler(this.menuItem_AddPhotos_Click);
			// 
			// menuItem_RenameFolder
			// 
			this.menuItem_RenameFolder.Index = 14;
			this.menuItem_RenameFolder.Text = "Re&name Folder...";
			this.menuItem_RenameFolder.Click += new System.EventHandler(this.menuItem_RenameFolder_Click);
			// 
			// menuItem_RemoveFolder
			// 
			this.menuItem_RemoveFolder.Index = 15;
			this.menuItem_RemoveFolder.Text = "&Remove Folder";
			this.menuItem_RemoveFolder.Click += new System.EventHandler(this.menuItem_RemoveFolder_Click);
			// 
			// menuSeparator_25
			// 
			this.menuSeparator_25.Index = 16;
			this.menuSeparator_25.Text = "-";
			// 
			// menuItem_Search
			// 
			this.menuItem_Search.Index = 17;
			this.menuItem_Search.Text = "&Search...\tCtrl+F";
			this.menuItem_Search.Click += new System.EventHandler(this.menuItem_Search_Click);
			// 
			// menuSeparator_40
			// 
			this.menuSeparator_40.Index = 18;
			this.menuSeparator_40.Text = "-";
			// 
			// subMenu_Stack
			// 
			this.subMenu_Stack.Index = 19;
			this.subMenu_Stack.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_StackSelectedPhotos,
																						  this.menuItem_UnstackPhotos,
																						  this.menuItem_ShowStackView});
			this.subMenu_Stack.Text = "Stac&k";
			// 
			// menuItem_StackSelectedPhotos
			// 
			this.menuItem_StackSelectedPhotos.Index = 0;
			this.menuItem_StackSelectedPhotos.Text = "&Stack Selected Photos";
			this.menuItem_StackSelectedPhotos.Click += new System.EventHandler(this.menuItem_StackSelectedPhotos_Click);
			// 
			// menuItem_UnstackPhotos
			// 
			this.menuItem_UnstackPhotos.Index = 1;
			this.menuItem_UnstackPhotos.Text = "&Unstack Photos";
			this.menuItem_UnstackPhotos.Click += new System.EventHandler(this.menuItem_UnstackPhotos_Click);
			// 
			// menuItem_ShowStackView
			// 
			this.menuItem_ShowStackView.Index = 2;
			this.menuItem_ShowStackView.Text = "Show Stack View...";
			this.menuItem_ShowStackView.Click += new System.EventHandler(this.menuItem_ShowStackView_Click);
			// 
			// subMenu_Share
			// 
			this.subMenu_Share.Index = 4;
			this.subMenu_Share.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_Email,
																						  this.menuSeparator_4,
																						  this.menuItem_SlideShow,
																						  this.menuSeparator_3,
																						  this.menuItem_WebShare,
																						  this.menuItem_RemoveWebAlbum,
																						  this.menuItem_WebAlbumProperties,
																						  this.menuSeparator_24,
																						  this.menuItem_SetWallpaper,
																						  this.menuSeparator_26,
																						  this.menuItem_MemberInfo2});
			this.subMenu_Share.Text = "Share";
			// 
			// menuItem_Email
			// 
			this.menuItem_Email.Index = 0;
			this.menuItem_Email.Text = "E-&Mail...";
			this.menuItem_Email.Click += new System.EventHandler(this.menuItem_Email_Click);
			// 
			// menuSeparator_4
			// 
			this.menuSeparator_4.Index = 1;
			this.menuSeparator_4.Text = "-";
			// 
			// menuItem_SlideShow
			// 
			this.menuItem_SlideShow.Index = 2;
			this.menuItem_SlideShow.Text = "&Slide Show...";
			this.menuItem_SlideShow.Click += new System.EventHandler(this.menuItem_SlideShow_Click);
			// 
			// menuSeparator_3
			// 
			this.menuSeparator_3.Index = 3;
			this.menuSeparator_3.Text = "-";
			// 
			// menuItem_WebShare
			// 
			this.menuItem_WebShare.Index = 4;
			this.menuItem_WebShare.Text = "Share Photos on the &Web...";
			this.menuItem_WebShare.Click += new System.EventHandler(this.menuItem_WebShare_Click);
			// 
			// menuItem_RemoveWebAlbum
			// 
			this.menuItem_RemoveWebAlbum.Index = 5;
			this.menuItem_RemoveWebAlbum.Text = "Remove Web &Album";
			this.menuItem_RemoveWebAlbum.Click += new System.EventHandler(this.menuItem_RemoveWebAlbum_Click);
			// 
			// menuItem_WebAlbumProperties
			// 
			this.menuItem_WebAlbumProperties.Index = 6;
			this.menuItem_WebAlbumProperties.Text = "Web Album &Properties...";
			this.menuItem_WebAlbumProperties.Click += new System.EventHandler(this.menuItem_WebAlbumProperties_Click);
			// 
			// menuSeparator_24
			// 
			this.menuSeparator_24.Index = 7;
			this.menuSeparator_24.Text = "-";
			// 
			// menuItem_SetWallpaper
			// 
			this.menuItem_SetWallpaper.Index = 8;
			this.menuItem_SetWallpaper.Text = "Set Photo as &Desktop Wallpaper...";
			this.menuItem_SetWallpaper.Click += new System.EventHandler(this.menuItem_SetWallpaper_Click);
			// 
			// menuSeparator_26
			// 
			this.menuSeparator_26.Index = 9;
			this.menuSeparator_26.Text = "-";
			// 
			// menuItem_MemberInfo2
			// 
			this.menuItem_MemberInfo2.Index = 10;
			this.menuItem_MemberInfo2.Text = "&Membership...";
			this.menuItem_MemberInfo2.Click += new System.EventHandler(this.menuItem_MemberInfo2_Click);
			// 
			// subMenu_Help
			// 
			this.subMenu_Help.Index = 5;
			this.subMenu_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.helpMenu_Contents,
																						 this.helpMenu_Index,
																						 this.helpMenu_Search,
																						 this.helpMenu_Tutorial,
																						 this.menuSeparator_39,
																						 this.menuItem_Suggestion,
																						 this.menuItem_Support,
																						 this.menuItem_GetPremium,
																						 this.menuSeparator_11,
																						 this.menuItem_Welcome,
																						 this.menuSeparator_9,
																						 this.helpMenu_About});
			this.subMenu_Help.Text = " &Help ";
			this.subMenu_Help.Popup += new System.EventHandler(this.topMenuItem_Popup);
			// 
			// helpMenu_Contents
			// 
			this.helpMenu_Contents.Index = 0;
			this.helpMenu_Contents.Text = "&Contents...";
			this.helpMenu_Contents.Click += new System.EventHandler(this.helpMenu_Contents_Click);
			// 
			// helpMenu_Index
			// 
			this.helpMenu_Index.Index = 1;
			this.helpMenu_Index.Shortcut = System.Windows.Forms.Shortcut.CtrlF2;
			this.helpMenu_Index.Text = "&Index...";
			this.helpMenu_Index.Click += new System.EventHandler(this.helpMenu_Index_Click);
			// 
			// helpMenu_Search
			// 
			this.helpMenu_Search.Index = 2;
			this.helpMenu_Search.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
			this.helpMenu_Search.Text = "&Search...";
			this.helpMenu_Search.Click += new System.EventHandler(this.helpMenu_Search_Click);
			// 
			// helpMenu_Tutorial
			// 
			this.helpMenu_Tutorial.Index = 3;
			this.helpMenu_Tutorial.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
			this.helpMenu_Tutorial.Text = "&Tutorial...";
			this.helpMenu_Tutorial.Visible = false;
			this.helpMenu_Tutorial.Click += new System.EventHandler(this.helpMenu_Tutorial_Click);
			// 
			// menuSeparator_13
			// 
			this.menuSeparator_13.Index = -1;
			this.menuSeparator_13.Text = "-";
			// 
			// menuSeparator_14
			// 
			this.menuSeparator_14.Index = -1;
			this.menuSeparator_14.Text = "-";
			// 
			// toolPanelContainer
			// 
			this.toolPanelContainer.BackColor = System.Drawing.Color.LightGray;
			this.toolPanelContainer.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolPanelContainer.Location = new System.Drawing.Point(833, 0);
			this.toolPanelContainer.Name = "toolPanelContainer";
			this.toolPanelContainer.Size = new System.Drawing.Size(120, 535);
			this.toolPanelContainer.TabIndex = 5;
			// 
			// ThumbnailContextMenu_MultipleItems
			// 
			this.ThumbnailContextMenu_MultipleItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											   this.contextMenuItem_SetCaptionMultiple,
																											   this.contextMenuItem_SetDateTakenMultiple,
																											   this.menuSeparator_17,
																											   this.ThumbContextMenu_Folders_RenameMultiple_Batch,
																											   this.ThumbContextMenu_Folders_RenameMultiple_Selected,
																											   this.ThumbContextMenu_Folders_DeletePhotos_Selected,
																											   this.menuSeparator_35,
																											   this.contextMenuItem_RemoveAllCategories2,
																											   this.contextMenuItem_RemoveSelectedCategory2,
																											   this.menuSeparator_37,
																											   this.contextSubMenu_Stack});
			this.ThumbnailContextMenu_MultipleItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ThumbnailContextMenu_MultipleItems.Popup += new System.EventHandler(this.ThumbContextMenu_Folders_ItemsSelected_Popup);
			// 
			// contextMenuItem_SetCaptionMultiple
			// 
			this.contextMenuItem_SetCaptionMultiple.Index = 0;
			this.contextMenuItem_SetCaptionMultiple.Text = "Set Captions...";
			this.contextMenuItem_SetCaptionMultiple.Click += new System.EventHandler(this.contextMenuItem_SetCaptionMultiple_Click);
			// 
			// contextMenuItem_SetDateTakenMultiple
			// 
			this.contextMenuItem_SetDateTakenMultiple.Index = 1;
			this.contextMenuItem_SetDateTakenMultiple.Text = "Set Dates Taken...";
			this.contextMenuItem_SetDateTakenMultiple.Click += new System.EventHandler(this.contextMenuItem_SetDateTakenMultiple_Click);
			// 
			// menuSeparator_17
			// 
			this.menuSeparator_17.Index = 2;
			this.menuSeparator_17.Text = "-";
			// 
			// ThumbContextMenu_Folders_RenameMultiple_Batch
			// 
			this.ThumbContextMenu_Folders_RenameMultiple_Batch.Index = 3;
			this.ThumbContextMenu_Folders_RenameMultiple_Batch.Text = "Work on Multiple Photos...";
			this.ThumbContextMenu_Folders_RenameMultiple_Batch.Click += new System.EventHandler(this.ThumbContextMenu_Folders_RenameMultiple_Batch_Click);
			// 
			// ThumbContextMenu_Folders_RenameMultiple_Selected
			// 
			this.ThumbContextMenu_Folders_RenameMultiple_Selected.Index = 4;
			this.ThumbContextMenu_Folders_RenameMultiple_Selected.Text = "&Rename Multiple Photos...";
			this.ThumbContextMenu_Folders_RenameMultiple_Selected.Click += new System.EventHandler(this.ThumbContextMenu_Folders_RenameMultiple_Selected_Click);
			// 
			// ThumbContextMenu_Folders_DeletePhotos_Selected
			// 
			this.ThumbContextMenu_Folders_DeletePhotos_Selected.Index = 5;
			this.ThumbContextMenu_Folders_DeletePhotos_Selected.Text = "&Delete Selected Photos";
			this.ThumbContextMenu_Folders_DeletePhotos_Selected.Click += new System.EventHandler(this.ThumbContextMenu_Folders_DeletePhotos_Selected_Click);
			// 
			// menuSeparator_35
			// 
			this.menuSeparator_35.Index = 6;
			this.menuSeparator_35.Text = "-";
			// 
			// contextMenuItem_RemoveAllCategories2
			// 
			this.contextMenuItem_RemoveAllCategories2.Index = 7;
			this.contextMenuItem_RemoveAllCategories2.Text = "Remove from all Categories";
			this.contextMenuItem_RemoveAllCategories2.Click += new System.EventHandler(this.menuItem_RemoveAllCategories2_Click);
			// 
			// contextMenuItem_RemoveSelectedCategory2
			// 
			this.contextMenuItem_RemoveSelectedCategory2.Index = 8;
			this.contextMenuItem_RemoveSelectedCategory2.Text = "Remove from selected Category";
			this.contextMenuItem_RemoveSelectedCategory2.Click += new System.EventHandler(this.contextMenuItem_RemoveAllCategories2_Click);
			// 
			// menuSeparator_37
			// 
			this.menuSeparator_37.Enabled = false;
			this.menuSeparator_37.Index = 9;
			this.menuSeparator_37.Text = "-";
			// 
			// contextSubMenu_Stack
			// 
			this.contextSubMenu_Stack.Index = 10;
			this.contextSubMenu_Stack.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.contextMenuItem_StackSelectedPhotos,
																								 this.contextMenuItem_UnstackPhotos,
																								 this.contextMenuItem_ShowStackView});
			this.contextSubMenu_Stack.Text = "Stack";
			// 
			// contextMenuItem_StackSelectedPhotos
			// 
			this.contextMenuItem_StackSelectedPhotos.Index = 0;
			this.contextMenuItem_StackSelectedPhotos.Text = "Stack Selected Photos...";
			this.contextMenuItem_StackSelectedPhotos.Click += new System.EventHandler(this.contextMenuItem_StackSelectedPhotos_Click);
			// 
			// contextMenuItem_UnstackPhotos
			// 
			this.contextMenuItem_UnstackPhotos.Index = 1;
			this.contextMenuItem_UnstackPhotos.Text = "Unstack Photos";
			this.contextMenuItem_UnstackPhotos.Click += new System.EventHandler(this.contextMenuItem_UnstackPhotos_Click);
			// 
			// contextMenuItem_ShowStackView
			// 
			this.contextMenuItem_ShowStackView.Index = 2;
			this.contextMenuItem_ShowStackView.Text = "Show Stack View...";
			this.contextMenuItem_ShowStackView.Click += new System.EventHandler(this.contextMenuItem_ShowStackView_Click);
			// 
			// viewerPanel
			// 
			this.viewerPanel.BackColor = System.Drawing.Color.LightGray;
			this.viewerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewerPanel.DockPadding.Left = 5;
			this.viewerPanel.DockPadding.Right = 5;
			this.viewerPanel.Location = new System.Drawing.Point(169, 33);
			this.viewerPanel.Name = "viewerPanel";
			this.viewerPanel.Size = new System.Drawing.Size(474, 324);
			this.viewerPanel.TabIndex = 2;
			// 
			// caldenarPanel
			// 
			this.caldenarPanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.caldenarPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.caldenarPanel.Location = new System.Drawing.Point(643, 0);
			this.caldenarPanel.Name = "caldenarPanel";
			this.caldenarPanel.Size = new System.Drawing.Size(190, 535);
			this.caldenarPanel.TabIndex = 6;
			// 
			// WebThumbnailContextMenu_SingleItem
			// 
			this.WebThumbnailContextMenu_SingleItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																											  this.contextMenuItem_SetCaptionWeb,
																											  this.contextMenuItem_SetDateTakenWeb,
																											  this.menuSeparator_18,
																											  this.menuItemRenameWebPhoto,
																											  this.menuItemDeleteWebPhoto,
																											  this.menuSeparator_19,
																											  this.menuItem_DownloadWebPhoto,
																											  this.menuSeparator_20,
																											  this.menuItemWebPhotoProperties});
			this.WebThumbnailContextMenu_SingleItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// contextMenuItem_SetCaptionWeb
			// 
			this.contextMenuItem_SetCaptionWeb.Index = 0;
			this.contextMenuItem_SetCaptionWeb.Text = "Set Caption...";
			this.contextMenuItem_SetCaptionWeb.Visible = false;
			this.contextMenuItem_SetCaptionWeb.Click += new System.EventHandler(this.contextMenuItem_SetCaptionWeb_Click);
			// 
			// contextMenuItem_SetDateTakenWeb
			// 
			this.contextMenuItem_SetDateTakenWeb.Index = 1;
			this.contextMenuItem_SetDateTakenWeb.Text = "Set Date Taken...";
			this.contextMenuItem_SetDateTakenWeb.Visible = false;
			this.contextMenuItem_SetDateTakenWeb.Click += new System.EventHandler(this.contextMenuItem_SetDateTakenWeb_Click);
			// 
			// menuSeparator_18
			// 
			this.menuSeparator_18.Index = 2;
			this.menuSeparator_18.Text = "-";
			this.menuSeparator_18.Visible = false;
			// 
			// menuItemRenameWebPhoto
			// 
			this.menuItemRenameWebPhoto.Index = 3;
			this.menuItemRenameWebPhoto.Text = "&Rename Web Photo...";
			this.menuItemRenameWebPhoto.Visible = false;
			this.menuItemRenameWebPhoto.Click += new System.EventHandler(this.menuItemRenameWebPhoto_Click);
			// 
			// menuItemDeleteWebPhoto
			// 
			this.menuItemDeleteWebPhoto.Index = 4;
			this.menuItemDeleteWebPhoto.Text = "&Delete Web Photo";
			this.menuItemDeleteWebPhoto.Click += new System.EventHandler(this.menuItemDeleteWebPhoto_Click);
			// 
			// menuSeparator_19
			// 
			this.menuSeparator_19.Index = 5;
			this.menuSeparator_19.Text = "-";
			// 
			// menuItem_DownloadWebPhoto
			// 
			this.menuItem_DownloadWebPhoto.Index = 6;
			this.menuItem_DownloadWebPhoto.Text = "Download Web Photo...";
			this.menuItem_DownloadWebPhoto.Click += new System.EventHandler(this.menuItem_DownloadWebPhoto_Click);
			// 
			// menuSeparator_20
			// 
			this.menuSeparator_20.Index = 7;
			this.menuSeparator_20.Text = "-";
			// 
			// menuItemWebPhotoProperties
			// 
			this.menuItemWebPhotoProperties.Index = 8;
			this.menuItemWebPhotoProperties.Text = "&Photo Properties...";
			this.menuItemWebPhotoProperties.Click += new System.EventHandler(this.menuItemWebPhotoProperties_Click);
			// 
			// WebThumbnailContextMenu_MultipleItems
			// 
			this.WebThumbnailContextMenu_MultipleItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																												  this.contextMenuItem_SetCaptionWebMultiple,
																												  this.contextMenuItem_SetDateTakenWebMultiple,
																												  this.menuSeparator_23,
																												  this.menuItemDeleteWebPhotos,
																												  this.menuSeparator_28,
																												  this.menuItemDownloadWebPhotos});
			this.WebThumbnailContextMenu_MultipleItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// contextMenuItem_SetCaptionWebMultiple
			// 
			this.contextMenuItem_SetCaptionWebMultiple.Index = 0;
			this.contextMenuItem_SetCaptionWebMultiple.Text = "Set Captions...";
			this.contextMenuItem_SetCaptionWebMultiple.Visible = false;
			this.contextMenuItem_SetCaptionWebMultiple.Click += new System.EventHandler(this.contextMenuItem_SetCaptionWebMultiple_Click);
			// 
			// contextMenuItem_SetDateTakenWebMultiple
			// 
			this.contextMenuItem_SetDateTakenWebMultiple.Index = 1;
			this.contextMenuItem_SetDateTakenWebMultiple.Text = "Set Dates Taken...";
			this.contextMenuItem_SetDateTakenWebMultiple.Visible = false;
			this.contextMenuItem_SetDateTakenWebMultiple.Click += new System.EventHandler(this.contextMenuItem_SetDateTakenWebMultiple_Click);
			// 
			// menuSeparator_23
			// 
			this.menuSeparator_23.Index = 2;
			this.menuSeparator_23.Text = "-";
			this.menuSeparator_23.Visible = false;
			// 
			// menuItemDeleteWebPhotos
			// 
			this.menuItemDeleteWebPhotos.Index = 3;
			this.menuItemDeleteWebPhotos.Text = "&Delete Web Photos";
			this.menuItemDeleteWebPhotos.Click += new System.EventHandler(this.menuItemDeleteWebPhotos_Click);
			// 
			// menuSeparator_28
			// 
			this.menuSeparator_28.Index = 4;
			this.menuSeparator_28.Text = "-";
			// 
			// menuItemDownloadWebPhotos
			// 
			this.menuItemDownloadWebPhotos.Index = 5;
			this.menuItemDownloadWebPhotos.Text = "Download Web Photos...";
			this.menuItemDownloadWebPhotos.Click += new System.EventHandler(this.menuItemDownloadWebPhotos_Click);
			// 
			// verticalSplitter
			// 
			this.verticalSplitter.HandleImage = ((System.Drawing.Image)(resources.GetObject("verticalSplitter.HandleImage")));
			this.verticalSplitter.Image = ((System.Drawing.Image)(resources.GetObject("verticalSplitter.Image")));
			this.verticalSplitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.verticalSplitter.Location = new System.Drawing.Point(163, 0);
			this.verticalSplitter.Name = "verticalSplitter";
			this.verticalSplitter.Size = new System.Drawing.Size(6, 535);
			this.verticalSplitter.TabIndex = 8;
			this.verticalSplitter.TabStop = false;
			// 
			// searchContainer
			// 
			this.searchContainer.BackColor = System.Drawing.SystemColors.Control;
			this.searchContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchContainer.Location = new System.Drawing.Point(169, 0);
			this.searchContainer.Name = "searchContainer";
			this.searchContainer.Size = new System.Drawing.Size(474, 33);
			this.searchContainer.TabIndex = 9;
			// 
			// menuItem_Suggestion
			// 
			this.menuItem_Suggestion.Index = 5;
			this.menuItem_Suggestion.Text = "&Make a Suggestion...";
			this.menuItem_Suggestion.Click += new System.EventHandler(this.menuItem_Suggestion_Click);
			// 
			// menuItem_Support
			// 
			this.menuItem_Support.Index = 6;
			this.menuItem_Support.Text = "S&upport...";
			this.menuItem_Support.Click += new System.EventHandler(this.menuItem_Support_Click);
			// 
			// menuItem_GetPremium
			// 
			this.menuItem_GetPremium.Index = 7;
			this.menuItem_GetPremium.Text = "Upgrade Photo Finale...";
			this.menuItem_GetPremium.Click += new System.EventHandler(this.menuItem_GetPremium_Click);
			this.menuItem_GetPremium.Visible = false;
			// 
			// menuSeparator_11
			// 
			this.menuSeparator_11.Index = 8;
			this.menuSeparator_11.Text = "-";
			// 
			// menuItem_Welcome
			// 
			this.menuItem_Welcome.Index = 9;
			this.menuItem_Welcome.Text = "&Welcome...";
			this.menuItem_Welcome.Click += new System.EventHandler(this.menuItem_Welcome_Click);
			// 
			// menuSeparator_9
			// 
			this.menuSeparator_9.Index = 10;
			this.menuSeparator_9.Text = "-";
			// 
			// helpMenu_About
			// 
			this.helpMenu_About.Index = 11;
			this.helpMenu_About.Text = "&About...";
			this.helpMenu_About.Click += new System.EventHandler(this.helpMenu_About_Click);
			// 
			// menuSeparator_39
			// 
			this.menuSeparator_39.Index = 4;
			this.menuSeparator_39.Text = "-";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(953, 557);
			this.Controls.Add(this.viewerPanel);
			this.Controls.Add(this.searchContainer);
			this.Controls.Add(this.horizontalSplitter);
			this.Controls.Add(this.thumbOuterPanel);
			this.Controls.Add(this.caldenarPanel);
			this.Controls.Add(this.toolPanelContainer);
			this.Controls.Add(this.verticalSplitter);
			this.Controls.Add(this.folderPanel);
			this.Controls.Add(this.statusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Photo Finale";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MouseWheel_Event);
			this.thumbOuterPanel.ResumeLayout(false);
			this.thumbControlPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarMainPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarZoomPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusbarImagePanel)).EndInit();
			this.ResumeLayout(false);

		}
	}
	
}
