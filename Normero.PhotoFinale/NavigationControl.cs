/*
 * Hosts a navigation bar with order, library, folder and web panels, and keeps each panel's tree
 * or list in step with the shared photo archive and the web album service. The constructor builds
 * the panels from the dealer flags and subscribes to static archive and category events. From then
 * on, changes in the archive arrive as events that edit the category tree and folder list. The
 * category tree's check boxes become the query filter: QueryBegin turns the checked nodes, or the
 * selected folder, into _searchConditionList, and QueryItem tests each photo against that list.
 * Boolean guard fields stop code-driven selection, check and folder changes from running the query
 * again. The web panel signs the user in, then downloads albums into _webTreeView, with each
 * node's Tag holding its AlbumRow.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using SharpLibrary.WinControls;
using SharpLibrary.Menus;

using Normero;
using Normero.POS;
using Normero.Lab.Entity;
using Normero.Storage;
using Normero.Storage.Agent;
using Normero.Security;
using Normero.Platform.Security;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Controls;

using GarlaRa;

namespace Normero.PhotoFinale
{
    public class NavigationControl : System.Windows.Forms.UserControl
    {

        #region Private Members

        /// <summary>
        /// Backing delegate for the ValidateUI event. DisplaySelectedFolderContents invokes it
        /// directly after each folder query.
        /// </summary>
        private ValidateUIEventHandler _validateUI;

        /// <summary>
        /// Signature used by ValidateDealerOptions to marshal InternalValidateDealerOptions onto
        /// the control's thread through Invoke.
        /// </summary>
        private delegate void UIThreadDelegate();

        private SharpLibrary.WinControls.NavigationBar _navigationBar;
        private ThumbBrowser _thumbBrowser;
        private StatusBar _statusBar;
        /// <summary>
        /// True while DisplaySelectedFolderContents is running, so a selection change raised inside
        /// it returns at once instead of nesting a second sync and query.
        /// </summary>
        private bool _changeFolderDisabled = false;
        /// <summary>
        /// Set only by SetBranchVisibility for the length of its recursion, so
        /// categoryTreeView_AfterCheck ignores check changes made from code.
        /// </summary>
        private bool _checkEventsDisabled = false;
        /// <summary>
        /// Read by categoryTreeView_AfterSelect, folderListView_SelectedIndexChanged,
        /// ClearSelection and ClearSelection2. Each of them returns early while it is true, so
        /// selections set from code do not start a query.
        /// </summary>
        private bool _selectEventsDisabled = false;
        /// <summary>
        /// Set by UserAddPhotos for the length of a batch import. While it is true,
        /// Categories_CategoryAdded skips its per-add save.
        /// </summary>
        private bool _categoryUpdateDisabled = false;
        /// <summary>
        /// One-shot flag set just before a right click selects a node. The next AfterSelect
        /// consumes it and resets it without querying.
        /// </summary>
        private bool _rightClickSelect = false;
        /// <summary>
        /// Last value given to DisplayMode. The constructor does not assign the property, so until
        /// it is set this keeps the enum's default even though the tree starts with the large
        /// layout.
        /// </summary>
        private NavigationPanelDisplay _displayMode;
        /// <summary>
        /// The most recent tip popup shown by RequestWebPanelSignIn. HidePopups hides it on a panel
        /// change or a click.
        /// </summary>
        private PopupInfo popupInfo;

        private Color _skinColor = Color.WhiteSmoke;

        /// <summary>
        /// 24px icons shared by the web tree and the navigation bar's panel headers. Built in
        /// BuildImageLists.
        /// </summary>
        private ImageListEx _imageList24;
        /// <summary>
        /// 16px and 32px check-box images. The DisplayMode setter swaps them on the category tree
        /// to match its item height.
        /// </summary>
        private ImageList _checkBox16;
        private ImageList _checkBox32;
        private System.ComponentModel.IContainer components;





        /// <summary>
        /// Filter for the query that is running. PhotoArchive_QueryBegin fills it and
        /// PhotoArchive_QueryItem reads it once per photo, so it must not be changed between those
        /// two callbacks.
        /// </summary>
        private System.Collections.Generic.List<SearchCondition> _searchConditionList = new List<SearchCondition>();

        #endregion

        #region Folder Panel

        private SharpLibrary.WinControls.NavigationPanel _folderPanel;
        private SharpLibrary.WinControls.NavigationSubPanel folderPanel_SubPanel;
        private ListView _folderListView;
        private ContextMenu folderListContextMenu;
        private ContextMenu folderListContextMenu_NoSelection;
        private MenuItem folderListContextMenu_AddFolder;
        private MenuItem folderListContextMenu_Rename;
        private MenuItem folderListContextMenu_Delete;
        private MenuItem folderListContextMenu_Separator1;
        private MenuItem folderListContextMenu_RenameMultiple;
        private MenuItem folderListContextMenu_Separator2;
        private MenuItem folderListContextMenu_FolderProperties;
        private MenuItem folderListContextMenu_AddFolder_NoSelection;
        private Normero.PhotoFinale.Controls.TransparentButton getPhotosButton;

        private ColumnHeader photoFolderColumnHeader;

        /// <summary>
        /// Reentry guard for folderListView_Resize.
        /// </summary>
        private bool _folderResizeEntered = false;
        /// <summary>
        /// Position of the folder panel in _navigationBar.Panels. InternalValidateDealerOptions
        /// recomputes it, so the initial 0 does not last past the constructor.
        /// </summary>
        public int FolderPanelIndex = 0;
        #endregion

        #region Library Panel

        private SharpLibrary.WinControls.NavigationPanel _libraryPanel;
        private SharpLibrary.WinControls.NavigationSubPanel libraryPanel_SubPanel;
        private SharpLibrary.WinControls.TabControlEx _libraryTabControl;
        private SharpLibrary.WinControls.TreeViewEx _categoryTreeView;
        /// <summary>
        /// Created on the first QueryProgress callback of a query and set back to null by QueryEnd.
        /// Null means no progress dialog is open.
        /// </summary>
        private BusyProgressForm _queryProgressDialog;
        /// <summary>
        /// Folder under the cursor at the last mouse-up on the folder list. The Delete and
        /// Properties context items act on this folder, not on SelectedFolder.
        /// </summary>
        private PhotoFolder _folderClickedOn;
        private SharpLibrary.WinControls.TabPageEx categoryTabPage;
        private Normero.PhotoFinale.Controls.TransparentButton categoryPanelGetPhotos;
        private Normero.PhotoFinale.Controls.TransparentButton categoryPanelSearch;
        private Normero.PhotoFinale.Controls.TransparentButton editCategory;
        private Normero.PhotoFinale.Controls.TransparentButton removeCategory;
        private Normero.PhotoFinale.Controls.TransparentButton addCategory;
        private SharpLibrary.WinControls.TabPageEx collectionTabPage;
        private Normero.PhotoFinale.Controls.TransparentButton transparentButton11;
        private Normero.PhotoFinale.Controls.TransparentButton transparentButton12;
        private Normero.PhotoFinale.Controls.TransparentButton editCollection;
        private Normero.PhotoFinale.Controls.TransparentButton removeCollection;
        private Normero.PhotoFinale.Controls.TransparentButton addCollection;
        private SharpLibrary.WinControls.TreeViewEx _collectionTreeView;
        /// <summary>
        /// Position of the library panel in the navigation bar, or -1 when absent.
        /// UpdateLibraryView, the user actions and the panel-change handler compare the active
        /// index against it.
        /// </summary>
        public int LibraryPanelIndex;
        #endregion

        #region Web Panel Members

        private SharpLibrary.WinControls.NavigationPanel webPanel;
        private SharpLibrary.WinControls.NavigationSubPanel webPanel_SubPanel;
        private SharpLibrary.WinControls.TreeViewEx _webTreeView;
        private Normero.PhotoFinale.Controls.TransparentButton webAddButton;
        private Normero.PhotoFinale.Controls.TransparentButton webEditButton;
        private Normero.PhotoFinale.Controls.TransparentButton webRemoveButton;
        /// <summary>
        /// Albums from the last DisplayWebFolders call. Web tree node Tags point at rows of this
        /// set, and EditWebAlbumProperties saves the whole set back.
        /// </summary>
        private AlbumDataSet _albumsDataSet;
        /// <summary>
        /// Index of the web panel, which is -1 when InternalValidateDealerOptions has removed it.
        /// </summary>
        public int WebPanelIndex;
        #endregion

        #region Order Panel Members

        private SharpLibrary.WinControls.NavigationPanel orderPanel;
        private SharpLibrary.WinControls.NavigationSubPanel orderPanel_SubPanel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Normero.PhotoFinale.Controls.TransparentButton getPhotosQuickButton;
        private Label label1;
        private Label label2;
        private Normero.PhotoFinale.Controls.TransparentButton buyprintsQuickButton;
        /// <summary>
        /// Index of the order panel, which is -1 when in-store ordering is off.
        /// InternalValidateDealerOptions uses that -1 to decide whether to force the order panel
        /// open.
        /// </summary>
        public int OrderPanelIndex;
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the user control
        /// </summary>
        public NavigationControl(ThumbBrowser thumbBrowser, StatusBar statusBar)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The Collections tab is created by the designer but taken out here, so only the
            // Categories tab is ever shown in the library panel.
            _libraryTabControl.TabPages.Remove(this.collectionTabPage);

            // The Apply Category button sits at the same spot as Get Photos, (3, 301), so hiding
            // it leaves Get Photos showing in that place.
            this.categoryPanelSearch.Visible = false;

            // Sets a process-wide default on AlbumAgent, so it affects every album agent in the
            // application, not just this control.
            AlbumAgent.DefaultAlbumExpiration = new TimeSpan(0,1,0);

            // Kept for the web wizards, which take its default photo collection or current
            // selection, and for showing downloaded album photos and resetting photos after a
            // folder removal.
            _thumbBrowser = thumbBrowser;

            // Its text is reset to the product name after a photo folder is removed.
            _statusBar = statusBar;

            // Suppresses the category tree's AfterSelect work while the constructor builds panels
            // and trees, so no library query runs before the control is fully wired. It is cleared
            // again at the end of the constructor.
            _selectEventsDisabled = true;

            // This must run before the SelectedPanelIndexChange handler is attached below, so that
            // panel add/remove and the initial selected index do not trigger folder display,
            // library queries or web sign-in during construction.
            InternalValidateDealerOptions();

            // InitializeComponent already attached _navigationBar_SelectedPanelIndexChange, which
            // saves the index to config. From here on, both handlers run on each panel change:
            // that one saves and this one refreshes the panel's content.
            _navigationBar.SelectedPanelIndexChange +=new SharpLibrary.WinControls.NavigationBarSelectedPanelIndexChangeEventHandler(navigationBar1_SelectedPanelIndexChange);

            // Keeps the single folder column as wide as the list whenever the list is resized.
            _folderListView.Resize +=new EventHandler(folderListView_Resize);

            // Must come before the next lines, because it creates _checkBox32 and assigns the web
            // tree's and navigation bar's image lists.
            BuildImageLists();

            // Starts in the large layout, which matches the designer's item height of 32 for this
            // tree.
            this._categoryTreeView.ImageListEx = Normero.PhotoFinale.Base.CategoryInfo.LargeImageList;

            _categoryTreeView.CheckedImageList = this._checkBox32;

            // Subscribes to the shared category events. Calling this again, as ResetPhotoData
            // does, first drops the handlers added before, so each category event is handled once.
            this.InitializePrimaryCategoryTree(this._categoryTreeView);

            // The web tree holds only its root node until a sign-in loads the albums.
            NavigationControl.AddStartingWebNodes(this._webTreeView);

            _categoryTreeView.ExpandAll();
            _webTreeView.ExpandAll();

            // These are static archive events, so every query the archive runs, from any caller,
            // is filtered and reported through this control's handlers.
            PhotoArchive.QueryBegin    += new PhotoArchive.QueryBeginHandler(PhotoArchive_QueryBegin);
            PhotoArchive.QueryEnd      += new PhotoArchive.QueryEndHandler(PhotoArchive_QueryEnd);
            PhotoArchive.QueryItem     += new PhotoArchive.QueryItemHandler(PhotoArchive_QueryItem);
            PhotoArchive.QueryProgress += new PhotoArchive.QueryProgressHandler(PhotoArchive_QueryProgress);
            PhotoArchive.QueryClear    += new PhotoArchive.QueryClearHandler(PhotoArchive_QueryClear);
            PhotoArchive.FolderAdded   += new PhotoArchive.FolderAddedHandler(PhotoArchive_FolderAdded);
            PhotoArchive.FolderRemoved += new PhotoArchive.FolderRemovedHandler(PhotoArchive_FolderRemoved);

            // Assigning SkinColor also applies the colour to the folder list background, which the
            // field initializer alone does not do.
            SkinColor = Color.WhiteSmoke;

            _selectEventsDisabled = false;

        }

        /// <summary>
        /// Represents the callback method that will handle
        /// validation of UI controls when a folder change occurs
        /// </summary>
        public delegate void ValidateUIEventHandler();

        /// <summary>
        /// Occurs when user changes the folder view
        /// </summary>
        public event ValidateUIEventHandler ValidateUI
        {
            // Synchronized locks on the instance, so concurrent add and remove calls on the event
            // do not lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _validateUI += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _validateUI -= value;
            }
        }

        /// <summary>
        /// Builds the main category tree and links each CategoryInfo to its TreeNode through Tag in
        /// both directions. The Categories_* handlers rely on category.Tag being the node in
        /// _categoryTreeView.
        /// </summary>
        public void InitializePrimaryCategoryTree(SharpLibrary.WinControls.TreeViewEx treeView)
        {
            // Removing a handler that is not attached does nothing, so this remove-then-add
            // sequence is also correct on the very first call.
            PhotoArchive.Categories.CategoryAdded -= new Categories.CategoryAddedEventHandler(Categories_CategoryAdded);
            PhotoArchive.Categories.CategoryInserted -= new Categories.CategoryInsertedEventHandler(Categories_CategoryInserted);
            PhotoArchive.Categories.CategoryRemoved -= new Categories.CategoryRemovedEventHandler(Categories_CategoryRemoved);
            PhotoArchive.Categories.CategoryChanged -= new Categories.CategoryChangedEventHandler(Categories_CategoryChanged);
            PhotoArchive.Categories.CategoryAdded += new Categories.CategoryAddedEventHandler(Categories_CategoryAdded);
            PhotoArchive.Categories.CategoryInserted += new Categories.CategoryInsertedEventHandler(Categories_CategoryInserted);
            PhotoArchive.Categories.CategoryRemoved += new Categories.CategoryRemovedEventHandler(Categories_CategoryRemoved);
            PhotoArchive.Categories.CategoryChanged += new Categories.CategoryChangedEventHandler(Categories_CategoryChanged);

            // Clears any earlier nodes, so the tree is rebuilt from the category store and not
            // merged with the old contents.
            treeView.Nodes.Clear();

            // Only FirstRoot is mirrored. Other roots in the store, if any, get no node here.
            TreeNode rootNode = new TreeNode(PhotoArchive.Categories.FirstRoot.Name);
            rootNode.Checked = PhotoArchive.Categories.FirstRoot.Visible;
            rootNode.ImageIndex = PhotoArchive.Categories.FirstRoot.IconIndex;
            rootNode.SelectedImageIndex = PhotoArchive.Categories.FirstRoot.IconIndex;
            rootNode.Tag = PhotoArchive.Categories.FirstRoot;
            // Only the primary tree writes the back-reference. Chooser trees leave it alone so
            // they cannot take over the node link the event handlers use.
            PhotoArchive.Categories.FirstRoot.Tag = rootNode;

            treeView.Nodes.Add(rootNode);

            // Fills the rest of the tree recursively below the root.
            InitializePrimaryCategoryTreeTraversal(rootNode, PhotoArchive.Categories.FirstRoot);

            treeView.ExpandAll();

        }

        /// <summary>
        /// Depth-first builder: each child category gets a node under its parent's node, in the
        /// order of Children, and both Tag links are set before the child's own children are added.
        /// </summary>
        protected void InitializePrimaryCategoryTreeTraversal(TreeNode parentNode, CategoryInfo parentCategory)
        {
            TreeNode newNode;

            foreach (CategoryInfo childCategory in parentCategory.Children)
            {
                newNode = new TreeNode(childCategory.Name);
                newNode.Checked = childCategory.Visible;
                newNode.ImageIndex = childCategory.IconIndex;
                newNode.SelectedImageIndex = childCategory.IconIndex;
                parentNode.Nodes.Add(newNode);
                newNode.Tag = childCategory;
                childCategory.Tag = newNode;
                InitializePrimaryCategoryTreeTraversal(newNode, childCategory);
            }

        }

        /// <summary>
        /// Builds a separate tree for picking a category. Only node.Tag is set, never category.Tag,
        /// so the primary tree's links stay intact.
        /// </summary>
        public void InitializeCategoryChooserTree(SharpLibrary.WinControls.TreeViewEx treeView, bool showNoCategory, bool showImportedCategory)
        {
            // Clears the target tree first, so the chooser can be rebuilt on the same control.
            treeView.Nodes.Clear();

            TreeNode rootNode = new TreeNode(PhotoArchive.Categories.FirstRoot.Name);
            rootNode.Checked = PhotoArchive.Categories.FirstRoot.Visible;
            rootNode.ImageIndex = PhotoArchive.Categories.FirstRoot.IconIndex;
            rootNode.SelectedImageIndex = PhotoArchive.Categories.FirstRoot.IconIndex;
            rootNode.Tag = PhotoArchive.Categories.FirstRoot;

            treeView.Nodes.Add(rootNode);

            InitializeCategoryChooserTreeTraversal(rootNode, PhotoArchive.Categories.FirstRoot, showNoCategory, showImportedCategory);

            treeView.ExpandAll();

        }

        /// <summary>
        /// Fills a combo box with one DataListItem per archive folder, showing the folder name and
        /// carrying the PhotoFolder object. No sorting is done, so items follow the enumeration
        /// order of PhotoArchive.Folders.
        /// </summary>
        public void InitializeFolderChooser(SharpLibrary.WinControls.TextComboBox textComboBox)
        {
            textComboBox.Items.Clear();
            foreach (DictionaryEntry pair in PhotoArchive.Folders)
            {
                PhotoFolder photoFolder = (PhotoFolder)pair.Value;
                textComboBox.Items.Add(new DataListItem(photoFolder,photoFolder.Name));
            }
        }

        /// <summary>
        /// Same walk as the primary traversal, but it passes the two filter flags down so the
        /// filter applies at every depth.
        /// </summary>
        protected void InitializeCategoryChooserTreeTraversal(TreeNode parentNode, CategoryInfo parentCategory, bool showNoCategory, bool showImportedCategory)
        {
            TreeNode newNode;

            foreach (CategoryInfo childCategory in parentCategory.Children)
            {
                // Id 1 and Id 104 are filtered out unless the matching flag asks for them. When a
                // node is skipped, its whole subtree is skipped with it.
                if (showNoCategory || childCategory.Id != 1)
                    if(showImportedCategory || childCategory.Id != 104)
                    {
                        newNode = new TreeNode(childCategory.Name);
                        newNode.Checked = childCategory.Visible;
                        newNode.ImageIndex = childCategory.IconIndex;
                        newNode.SelectedImageIndex = childCategory.IconIndex;
                        parentNode.Nodes.Add(newNode);
                        newNode.Tag = childCategory;
                        InitializeCategoryChooserTreeTraversal(newNode, childCategory, showNoCategory, showImportedCategory);
                    }
            }

        }


        /// <summary>
        /// Does a linear search over every node in the tree and returns the first whose category Id
        /// matches, or null if none does. Nodes[0] must exist, because GetNodeList indexes it
        /// directly.
        /// </summary>
        public static TreeNode CategoryNodeFromId(SharpLibrary.WinControls.TreeViewEx treeView, int id)
        {
            // Cast target for each node's Tag. A node whose Tag is not a CategoryInfo makes the
            // cast throw.
            CategoryInfo categoryInfoSearch = null;

            List<TreeNode> nodeList = GetNodeList(treeView);

            foreach (TreeNode nodeSearch in nodeList)
            {
                // A null Tag is skipped by the check below, so a node without a category is never
                // matched.
                categoryInfoSearch = (CategoryInfo)nodeSearch.Tag;
                if (categoryInfoSearch != null && categoryInfoSearch.Id == id)
                {
                    return nodeSearch;
                }
            }

            return null;
        }


        /// <summary>
        /// Walks depth-first and pre-order from the first root node only, so any other top-level
        /// nodes are ignored. An empty tree throws.
        /// </summary>
        public static List<TreeNode> GetNodeList(SharpLibrary.WinControls.TreeViewEx treeView)
        {
            // Flattens the tree so the callers can search or filter with a simple loop.
            List<TreeNode> nodeList = new List<TreeNode>();
            GetNodeListTraversal(nodeList,treeView.Nodes[0]);
            return nodeList;
        }


        /// <summary>
        /// Pre-order walk: a node is added before its children. For a root A with children B (which
        /// holds C) and D, the list is A, B, C, D.
        /// </summary>
        public static void GetNodeListTraversal(List<TreeNode> list, TreeNode node)
        {
            list.Add(node);
            foreach(TreeNode childNode in node.Nodes)
            {
                GetNodeListTraversal(list,childNode);
            }
        }


        /// <summary>
        /// Casts every node's Tag to AlbumRow, so every node in the tree must carry either an
        /// AlbumRow or null. The root node from AddStartingWebNodes has a null Tag.
        /// </summary>
        public static TreeNode WebNodeFromAlbum(SharpLibrary.WinControls.TreeViewEx treeView, AlbumDataSet.AlbumRow albumSearchRow)
        {
            // Matches on idAlbum, not on the row object, so a row from another download of the
            // album list still finds its node.
            List<TreeNode> nodeList = GetNodeList(treeView);

            foreach (TreeNode nodeSearch in nodeList)
            {
                AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)nodeSearch.Tag;
                // The null test skips the root node, whose Tag is null.
                if (albumRow != null && albumRow.idAlbum == albumSearchRow.idAlbum)
                {
                    return nodeSearch;
                }
            }

            return null;
        }

        /// <summary>
        /// Switches the category tree between the 32px and 16px layouts and gives the web tree and
        /// folder list the same font.
        /// </summary>
        public NavigationPanelDisplay DisplayMode
        {
            set
            {
                _displayMode = value;
                // The chosen mode is saved to config right away, before the tree fonts and image
                // lists change.
                Config.SetValue("NavigationPanelDisplay", (int)_displayMode);

                if (_displayMode == NavigationPanelDisplay.Large)
                {
                    _categoryTreeView.ImageListEx = Normero.PhotoFinale.Base.CategoryInfo.LargeImageList;
                    _categoryTreeView.CheckedImageList = this._checkBox32;
                    // The item height must match the image size used: 32 with the large icons and
                    // 32px check boxes, 16 with the small ones.
                    _categoryTreeView.ItemHeight = 32;
                    // A new Font is made on each assignment. The web tree and folder list then
                    // share that same Font object.
                    _categoryTreeView.Font = new Font("Arial",10);
                    _webTreeView.Font = _categoryTreeView.Font;
                    _folderListView.Font = _categoryTreeView.Font;
                }
                else
                {
                    _categoryTreeView.ImageListEx = Normero.PhotoFinale.Base.CategoryInfo.SmallImageList;
                    _categoryTreeView.CheckedImageList = this._checkBox16;
                    _categoryTreeView.ItemHeight = 16;
                    _categoryTreeView.Font = new Font("Arial",8);
                    _webTreeView.Font = _categoryTreeView.Font;
                    _folderListView.Font = _categoryTreeView.Font;
                }

            }
            get
            {
                return _displayMode;
            }
        }


        /// <summary>
        /// Invoke runs InternalValidateDealerOptions on the thread that owns the control and blocks
        /// the caller until it finishes, so this can be called from a worker thread.
        /// </summary>
        public void ValidateDealerOptions()
        {
            this.Invoke(new UIThreadDelegate(InternalValidateDealerOptions));
        }


        /// <summary>
        /// Rebuilds the panel set from the dealer flags and then picks the panel to show. The panel
        /// indexes are recomputed every time, because adding or removing panels shifts their
        /// positions.
        /// </summary>
        private void InternalValidateDealerOptions()
        {
            try
            {
                // The order panel is added at the end of the panel list when it is missing, so its
                // index after a re-add can differ from its designer position.
                if (App.Data.InStoreOrderingEnabled)
                {
                    if (!_navigationBar.Panels.Contains(this.orderPanel))
                    {
                        _navigationBar.Panels.Add(this.orderPanel);
                    }
                }
                else
                {
                    // Removing a panel that is not in the list is treated as a no-op here, so both
                    // branches can run on every call.
                    _navigationBar.Panels.Remove(this.orderPanel);
                }

                // The web panel is shown only when web sharing is on and in-store ordering is off.
                if (!App.Data.WebShareEnabled || App.Data.InStoreOrderingEnabled)
                {
                    _navigationBar.Panels.Remove(this.webPanel);
                }
                else
                {
                    if (!_navigationBar.Panels.Contains(this.webPanel))
                    {
                        _navigationBar.Panels.Add(this.webPanel);
                    }
                }

                // Example: with the designer order (order, library, folder, web), ordering off and
                // web sharing on, the order panel is removed, which gives library 0, folder 1, web
                // 2 and order -1.
                LibraryPanelIndex = _navigationBar.Panels.IndexOf(_libraryPanel);
                FolderPanelIndex  = _navigationBar.Panels.IndexOf(_folderPanel);
                OrderPanelIndex   = _navigationBar.Panels.IndexOf(this.orderPanel);
                WebPanelIndex     = _navigationBar.Panels.IndexOf(webPanel);

                // The saved group is accepted only if it points to the folder or library panel.
                // Anything else, such as the web or order panel, falls back to the library panel.
                int newSelectedPanel = (int)Config.GetValue("Active Organization Group");

                // Example: a saved value of 2 with library 0 and folder 1 is neither, so the
                // library index, 0, is used instead.
                if (newSelectedPanel != FolderPanelIndex && newSelectedPanel != LibraryPanelIndex)
                {
                    newSelectedPanel = LibraryPanelIndex;
                }

                // In-store ordering forces the order panel to open first and keeps the folder
                // panel visible.
                if (OrderPanelIndex != -1)
                {
                    // Index into Panels with FolderPanelIndex. The folder panel is never removed
                    // in this method, so the index is valid.
                    this._navigationBar.Panels[FolderPanelIndex].Visible = true;

                    newSelectedPanel = OrderPanelIndex;
                }

                // The config-saving handler from InitializeComponent fires here even during
                // construction, so the value chosen here is written back to "Active Organization
                // Group".
                _navigationBar.SelectedPanelIndex = newSelectedPanel;
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }

        /// <summary>
        /// Selects the node for a category in any tree built by this control. A null category
        /// selects the tree's first node.
        /// </summary>
        public void SelectCategory(SharpLibrary.WinControls.TreeViewEx treeView, CategoryInfo categoryInfo)
        {
            if (categoryInfo == null)
            {
                // If the category info is null, select the first node
                treeView.SelectedNode = treeView.Nodes[0];
                return;
            }

            // When no node has the Id, SelectedNode is set to null, which clears the selection.
            treeView.SelectedNode = CategoryNodeFromId(treeView, categoryInfo.Id);
        }

        /// <summary>
        /// Setting SelectedNode on the primary tree raises AfterSelect, which rechecks only that
        /// branch and runs UpdateLibraryView, unless select events are already off.
        /// </summary>
        public void SelectCategory(int category)
        {
            TreeNode node = CategoryNodeFromId(_categoryTreeView, category);
            _categoryTreeView.SelectedNode = node;
        }

        /// <summary>
        /// When disableQuery is false the flag is still reset to false here, so this overload
        /// always leaves select events enabled afterwards, even if they were disabled before the
        /// call.
        /// </summary>
        public void SelectCategory(int category, bool disableQuery)
        {
            // The lookup happens before the flag is set, because CategoryNodeFromId does not
            // depend on it.
            TreeNode node = CategoryNodeFromId(_categoryTreeView, category);

            if (disableQuery)
            {
                _selectEventsDisabled = true;
            }

            _categoryTreeView.SelectedNode = node;

            _selectEventsDisabled = false;
        }



        /// <summary>
        /// Selects all of categories
        /// </summary>
        public void SelectAll()
        {
            // Selects the All category and checks its whole branch while select events are off, so
            // only one view update happens, not one per change.
            TreeNode node = CategoryNodeFromId(_categoryTreeView, (int)CategoryInfo.KnownCategory.All);
            // Turns off AfterSelect's own work. With it off, the selection does not clear the
            // other check boxes first, so branches checked earlier elsewhere stay checked.
            _selectEventsDisabled = true;
            _categoryTreeView.SelectedNode = node;
            SetBranchVisibility(node, true);
            _selectEventsDisabled = false;
        }

        /// <summary>
        /// The setter only swaps the field. Event handlers and image lists set up in the
        /// constructor stay on the old tree.
        /// </summary>
        public SharpLibrary.WinControls.TreeViewEx CategoryTreeView
        {
            get
            {
                return this._categoryTreeView;
            }
            set
            {
                this._categoryTreeView = value;
            }
        }

        public void ResetPhotoData()
        {
            // ListView.Clear removes columns as well as items, so the folder list loses its single
            // column here.
            this._folderListView.Clear();
            this._categoryTreeView.Nodes.Clear();

            this.InitializePrimaryCategoryTree(this._categoryTreeView);

        }

        #endregion

        #region Category Panel Event Handlers

        private void categoryPanelAssignCategory_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Apply Catagory");
        }

        #endregion

        #region User Interface Methods

        private void editCategory_Click(object sender, System.EventArgs e)
        {
            UserEditCategory();
        }

        /// <summary>
        /// A user click on a check box sets that node and its whole subtree to the new state, then
        /// requeries.
        /// </summary>
        private void categoryTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this._checkEventsDisabled)
            {
                return;
            }

            // The clicked node's new state is pushed down to all its descendants. Clearing first
            // and then setting makes every descendant match, whatever state it was in.
            bool visible = e.Node.Checked;
            // SetBranchVisibility mutes AfterCheck, so these two passes do not call this handler
            // again.
            SetBranchVisibility(e.Node, false);
            SetBranchVisibility(e.Node, visible);
            UpdateLibraryView();
        }

        /// <summary>
        /// A plain left-click selection makes the selected branch the only checked part of the tree
        /// and runs the query for it.
        /// </summary>
        private void categoryTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this._selectEventsDisabled)
            {
                return;
            }
            // Right clicks select the node only to show the context menu. The query is skipped
            // once, and the flag is reset for the next selection.
            if (this._rightClickSelect)
            {
                _rightClickSelect = false;
                return;
            }

            // A plain selection clears every check box in the tree and then checks only the
            // selected branch, so the query afterwards covers just that branch.
            SetBranchVisibility(_categoryTreeView.Nodes[0], false);
            // Example: selecting a leaf under All leaves only that leaf checked, so the library
            // query builds one category condition.
            SetBranchVisibility(e.Node, true);

            UpdateLibraryView();
        }

        /// <summary>
        /// AfterCheck is muted while check boxes are set from code. Without this, every node
        /// changed would rerun AfterCheck and the library query.
        /// </summary>
        public void SetBranchVisibility(TreeNode rootNode, bool visible)
        {
            _checkEventsDisabled = true;
            SetBranchVisibilityRecurse(rootNode, visible);
            _checkEventsDisabled = false;
        }

        /// <summary>
        /// Sets the node, then recurses into each child, so every descendant at every depth gets
        /// the same Checked value.
        /// </summary>
        private void SetBranchVisibilityRecurse(TreeNode rootNode, bool visible)
        {
            {
                // This raises AfterCheck, which returns at once because SetBranchVisibility has
                // set _checkEventsDisabled.
                rootNode.Checked = visible;
            }

            foreach (TreeNode rootNodeChild in rootNode.Nodes)
            {
                SetBranchVisibilityRecurse(rootNodeChild, visible);
            }
        }

        private void addCategory_Click(object sender, System.EventArgs e)
        {
            UserAddCategory();
        }

        /// <summary>
        /// Adds the new category under the selected node. With no selection, or when Id 1 is
        /// selected, it adds under the first root instead. Returns the new category, or null if the
        /// dialog was cancelled or the add failed.
        /// </summary>
        public CategoryInfo UserAddCategory()
        {
            try
            {
                // The parent is taken from the current selection. Id 1 is redirected to FirstRoot,
                // as is no selection.
                CategoryInfo parentCategoryInfo;
                if (_categoryTreeView.SelectedNode == null)
                {
                    parentCategoryInfo = PhotoArchive.Categories.FirstRoot;
                }
                else
                {
                    // The selected node's Tag must be a CategoryInfo, and the cast throws
                    // otherwise. A throw is caught below and reported.
                    parentCategoryInfo = (CategoryInfo)this._categoryTreeView.SelectedNode.Tag;
                    if (parentCategoryInfo.Id == 1)
                    {
                        // can't add categories to this 
                        parentCategoryInfo = PhotoArchive.Categories.FirstRoot;
                    }
                }

                // The dialog builds CategoryArgs. The parent it returns may differ from the one
                // passed in, so the parent check below uses CategoryArgs.
                CategoryAddForm formAdd = new CategoryAddForm(parentCategoryInfo);
                DialogResult result = formAdd.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Switching to the library panel raises the panel-change handlers, which
                    // refresh the view before the new category exists.
                    ActiveGroup = LibraryPanelIndex;

                    // Example: with four root children the insert index is 3, so the new category
                    // lands in slot 3 and the former last child moves to slot 4.
                    if (formAdd.CategoryArgs.ParentCategory == PhotoArchive.Categories.FirstRoot)
                    {
                        // New top-level categories go in just before the last root child, so that
                        // last child stays at the end of the list.
                        PhotoArchive.Categories.Insert(formAdd.CategoryArgs.ParentCategory,formAdd.CategoryArgs.Category,PhotoArchive.Categories.FirstRoot.Children.Count-1);
                    }
                    else
                    {
                        // Add raises CategoryAdded, and that handler creates the tree node, checks
                        // it, requeries and saves.
                        PhotoArchive.Categories.Add(formAdd.CategoryArgs.ParentCategory, formAdd.CategoryArgs.Category);
                    }

                    // Returns the category object the dialog built, which now carries its tree
                    // node in Tag.
                    return formAdd.CategoryArgs.Category;
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
                MessageBox.Show(this, "Cannot add category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
            }

            return null;
        }

        public void UserEditCategory()
        {
            try
            {
                // Returns null, after showing a message, when nothing is selected or the category
                // is All, NoCategory or ImportedFolders.
                CategoryInfo categoryInfo = this.EnsureSelectedCategoryState();
                if (categoryInfo == null)
                {
                    return;
                }

                // The dialog edits the category object in place and reports the chosen parent
                // through CategoryArgs.ParentCategory.
                CategoryEditForm categoryDetailsForm = new CategoryEditForm(categoryInfo, categoryInfo.Parent);
                DialogResult result = categoryDetailsForm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    ActiveGroup = LibraryPanelIndex;
                    // Update raises CategoryChanged, which refreshes the node's text and icon and
                    // saves, before any parent move below.
                    PhotoArchive.Categories.Update(categoryInfo);

                    // When category parent is changed, it loses all of it's children
                    if(categoryInfo.Parent != categoryDetailsForm.CategoryArgs.ParentCategory && categoryInfo != categoryDetailsForm.CategoryArgs.ParentCategory)
                    {
                        // The second test stops a category from being moved under itself. The
                        // photos are captured first because the remove and re-add below go through
                        // the store.
                        PhotoCollection photos = PhotoArchive.GetPhotos(categoryDetailsForm.CategoryArgs.Category);
                        PhotoArchive.Categories.Remove(categoryDetailsForm.CategoryArgs.Category);
                        PhotoArchive.Categories.Add(categoryDetailsForm.CategoryArgs.ParentCategory, categoryDetailsForm.CategoryArgs.Category);
                        // Puts the category back on the photos captured before the remove.
                        photos.AddCategory(categoryDetailsForm.CategoryArgs.Category);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
                MessageBox.Show(this, "Cannot edit category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
            }
        }

        /// <summary>
        /// Opens the Get Photos menu below the button. Example: the button at (3, 301) with height
        /// 30 gives the point (18, 356).
        /// </summary>
        private void CategoryPanel_GetPhotos_Click(object sender, System.EventArgs e)
        {
            PopupMenu popupMenu = CreateGetPhotosPopupMenu();

            Point location = new Point(this.categoryPanelGetPhotos.Left + 15, this.categoryPanelGetPhotos.Top + this.categoryPanelGetPhotos.Height + 25);
            popupMenu.Show(App.Data.MainForm, location);

        }

        /// <summary>
        /// Uses the same checks as editing, so All, NoCategory and ImportedFolders cannot be
        /// removed.
        /// </summary>
        public void UserRemoveCategory()
        {
            try
            {
                CategoryInfo categoryInfo = this.EnsureSelectedCategoryState();
                if (categoryInfo == null)
                {
                    return;
                }

                CategoryRemoveForm categoryRemoveForm = new CategoryRemoveForm(categoryInfo);
                DialogResult result = categoryRemoveForm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    ActiveGroup = LibraryPanelIndex;
                    // Remove raises CategoryRemoved, which takes the node out of the tree,
                    // requeries and saves.
                    PhotoArchive.Categories.Remove(categoryRemoveForm.CategoryArgs.Category);
                }

            }
            catch (Exception e)
            {
                Log.Exception(e);
                MessageBox.Show(this, "Cannot remove category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
            }
        }



        /// <summary>
        /// Handles a removal from the shared category store. category.Tag must be a node in
        /// _categoryTreeView; otherwise the mismatch is reported and nothing is removed.
        /// </summary>
        private void Categories_CategoryRemoved(CategoryInfo category)
        {
            try
            {
                // If Tag is null, the check below throws a NullReferenceException. The catch shows
                // it as a removal problem.
                TreeNode node = (TreeNode)category.Tag;

                // Stops a store event from editing a node that lives in some other tree, such as
                // one rebuilt after ResetPhotoData swapped the tree.
                if (node.TreeView != _categoryTreeView)
                {
                    throw new ApplicationException("Controls are mismatched.");
                }

                // Removing the node also removes its subtree from the view.
                node.Remove();

                UpdateLibraryView();

                PhotoArchive.Categories.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show("There was a problem removing a category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
                Log.Exception(e);
            }

        }

        /// <summary>
        /// Reuses an existing node when the category already carries one, as it does after a move
        /// done as remove plus re-add. Otherwise it creates a new node. Either way the node is set
        /// to checked.
        /// </summary>
        private void Categories_CategoryAdded(CategoryInfo parentCategory, CategoryInfo childCategory)
        {
            try
            {
                // The parent must already be in the primary tree, with its node in Tag. That holds
                // for categories built by InitializePrimaryCategoryTree or added through this
                // handler.
                TreeNode parentNode = (TreeNode)parentCategory.Tag;

                // When we add a category, we need to create a new node for it

                TreeNode node = (TreeNode)childCategory.Tag;
                if (childCategory.Tag == null)
                {
                    node = new TreeNode(childCategory.Name);
                    node.Tag = childCategory;
                }

                // Sets the back-link for new nodes. For a reused node it is already there.
                childCategory.Tag = node;

                // A new or moved category starts checked, so the requery below includes it.
                node.Checked = true;
                node.ImageIndex = childCategory.IconIndex;
                node.SelectedImageIndex = childCategory.IconIndex;

                // The node has already been prepared, but it is attached only after this check
                // passes.
                if (parentNode.TreeView != _categoryTreeView)
                {
                    throw new ApplicationException("Controls are mismatched.");
                }

                // Add appends the node as the last child of its parent.
                parentNode.Nodes.Add(node);
                parentNode.Expand();

                // UpdateLibraryView runs for every add, including each add in a batch import. Only
                // the save is put off.
                UpdateLibraryView();

                // While UserAddPhotos runs its batch import, the save is put off and done once at
                // the end.
                if (!_categoryUpdateDisabled)
                {
                    PhotoArchive.Categories.Save();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("There was a problem adding a new category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
                Log.Exception(e);
            }

        }

        /// <summary>
        /// Works the same as CategoryAdded but places the node at the given index. Unlike
        /// CategoryAdded, it always saves, even during a batch import.
        /// </summary>
        private void Categories_CategoryInserted(CategoryInfo parentCategory, CategoryInfo childCategory, int index)
        {
            try
            {
                // The parent's Tag must be its node in the primary tree, as with CategoryAdded.
                TreeNode parentNode = (TreeNode)parentCategory.Tag;

                // When we add a category, we need to create a new node for it

                TreeNode node = (TreeNode)childCategory.Tag;
                if (childCategory.Tag == null)
                {
                    node = new TreeNode(childCategory.Name);
                    node.Tag = childCategory;
                }

                childCategory.Tag = node;

                node.Checked = true;
                node.ImageIndex = childCategory.IconIndex;
                node.SelectedImageIndex = childCategory.IconIndex;

                if (parentNode.TreeView != _categoryTreeView)
                {
                    throw new ApplicationException("Controls are mismatched.");
                }

                // Example: with children A, B and C and index 1, the new node goes between A and
                // B.
                parentNode.Nodes.Insert(index, node);
                parentNode.Expand();

                UpdateLibraryView();

                PhotoArchive.Categories.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show("There was a problem adding a new category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
                Log.Exception(e);
            }

        }


        /// <summary>
        /// Updates only the name and icon of an existing node. Its place in the tree and its
        /// checked state are left as they are.
        /// </summary>
        private void Categories_CategoryChanged(CategoryInfo category)
        {
            try
            {
                TreeNode node = (TreeNode)category.Tag;

                if (node.TreeView != _categoryTreeView)
                {
                    throw new ApplicationException("Controls are mismatched.");
                }


                // The visible name follows the store. No save comes before this, so the tree shows
                // the change even if the save below fails.
                node.Text = category.Name;
                node.ImageIndex = category.IconIndex;
                node.SelectedImageIndex = category.IconIndex;

                PhotoArchive.Categories.Save();
            }
            catch (Exception e)
            {
                MessageBox.Show("There was a problem updating a category.\r\n\r\n" + e.Message, System.Windows.Forms.Application.ProductName);
                Log.Exception(e);
            }

        }
        #endregion
        #region Skin Integration

        /// <summary>
        /// Background colour for the folder list. The setter applies it at once through
        /// FolderListView.
        /// </summary>
        public System.Drawing.Color SkinColor
        {
            set
            {
                _skinColor = value;
                FolderListView.BackColor = _skinColor;
            }
            get
            {
                return _skinColor;
            }
        }

        #endregion
        #region Navigation Panel

        /// <summary>
        /// Gets the current category and returns the CategoryInfo object.
        /// </summary>
        public CategoryInfo SelectedCategory
        {
            // Returns null when no node is selected. Otherwise returns the selected node's
            // category.
            get
            {
                CategoryInfo categoryInfo = null;

                if (_categoryTreeView.SelectedNode != null)
                {
                    categoryInfo = (CategoryInfo)_categoryTreeView.SelectedNode.Tag;
                }

                return categoryInfo;
            }
        }

        /// <summary>
        /// Gets the current cateogry as a string
        /// </summary>
        public string SelectedCategoryName
        {
            // Returns an empty string, not null, when no node is selected. The value is the node's
            // display text.
            get
            {
                string category = "";

                if (_categoryTreeView.SelectedNode != null)
                {
                    category = _categoryTreeView.SelectedNode.Text;
                }

                return category;
            }
        }



        #endregion

        #region Internal Methods

        /// <summary>
        /// Makes certain a category is selected and that the state is valid for editing.
        /// </summary>
        private CategoryInfo EnsureSelectedCategoryState()
        {
            // Guard shared by edit and remove. It shows its own message, so callers only need to
            // check for null.
            if (_categoryTreeView.SelectedNode == null)
            {
                MessageBox.Show("Please select a category to edit or remove.",System.Windows.Forms.Application.ProductName);
                return null;
            }

            TreeNode selectedNode = _categoryTreeView.SelectedNode;
            CategoryInfo categoryInfo = (CategoryInfo)selectedNode.Tag;
            int categoryId = categoryInfo.Id;

            // All, NoCategory and ImportedFolders are protected from edit and removal. Move and
            // add rules are checked in other places.
            if (categoryId == (int)CategoryInfo.KnownCategory.All ||
                categoryId == (int)CategoryInfo.KnownCategory.NoCategory ||
                categoryId == (int)CategoryInfo.KnownCategory.ImportedFolders)
            {
                MessageBox.Show("The '" + categoryInfo.Name + "' category cannot be changed or removed.",System.Windows.Forms.Application.ProductName);
                return null;
            }

            return categoryInfo;
        }

        private void removeCategory_Click(object sender, System.EventArgs e)
        {
            this.UserRemoveCategory();
        }

        #endregion

        private void categoryTreeView_Click(object sender, EventArgs e)
        {
            e.ToString();
        }

        /// <summary>
        /// Raised by PhotoArchive.ClearQuery. The mouse-down handlers set _selectEventsDisabled
        /// around their own ClearQuery calls, so ClearSelection2 returns early for those.
        /// </summary>
        private void PhotoArchive_QueryClear()
        {
            ClearSelection2();
        }

        /// <summary>
        /// Unchecks the whole All branch, so the next query matches no categories, and clears both
        /// folder and category selection. The name ends in 2 to keep it apart from ClearSelection,
        /// which checks the branch instead.
        /// </summary>
        private void ClearSelection2()
        {
            // Does nothing while another path has select events muted, so a clear during a
            // code-driven selection does not undo that selection.
            try
            {
                if (_selectEventsDisabled)
                {
                    return;
                }

                // Select the root node
                this.SelectCategory((int)CategoryInfo.KnownCategory.All, true);

                // If no All node is found, SelectedNode is null here, and the exception that
                // follows is caught and logged below.
                SetBranchVisibility(_categoryTreeView.SelectedNode, false);
                _folderListView.SelectedItems.Clear();
                // Empties the tree's multi-selection set, so a later MouseUp does not treat a node
                // as already selected.
                _categoryTreeView.SelectedNodes.Clear();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }


        /// <summary>
        /// Selects All and checks its whole branch, so the next query matches every category, and
        /// clears the folder selection.
        /// </summary>
        private void ClearSelection()
        {
            try
            {
                if (_selectEventsDisabled)
                {
                    return;
                }

                // Select the root node
                this.SelectCategory((int)CategoryInfo.KnownCategory.All, true);

                SetBranchVisibility(_categoryTreeView.SelectedNode, true);
                _folderListView.SelectedItems.Clear();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }

        /// <summary>
        /// A left click clears the current query first. Select events are turned off around it so
        /// the QueryClear handler does not reset the selection that is about to be made.
        /// </summary>
        private void categoryTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button clears the query. Right clicks leave it alone so the context
            // menu acts on the current view.
            if (e.Button == MouseButtons.Left)
            {
                this._selectEventsDisabled = true;
                PhotoArchive.ClearQuery();
                this._selectEventsDisabled = false;
            }

        }

        private void categoryTreeView_MouseUp(object sender, MouseEventArgs e)
        {

            // Built on each mouse-up. It stays null unless the right-click branch assigns one.
            ContextMenu contextMenu = null;

            bool validateCategoryUp = false;
            bool validateCategoryDown = false;

            try
            {

                // GetNodeAt takes client coordinates, and the mouse event already gives them.
                TreeNode nodeClicked = _categoryTreeView.GetNodeAt(new Point(e.X,e.Y));

                // Only a bare right click, with no modifier keys held, opens the menu.
                if (e.Button == MouseButtons.Right && 0 == (int)Control.ModifierKeys)
                {

                    if (nodeClicked != null)
                    {
                        // A single category is selected - put up an editing menu

                        validateCategoryUp   = ValidateMoveCategoryUp(nodeClicked);
                        validateCategoryDown = ValidateMoveCategoryDown(nodeClicked);


                        CategoryInfo categoryInfoClicked = (CategoryInfo)nodeClicked.Tag;
                        // Id 1 never gets a context menu.
                        if (categoryInfoClicked.Id == 1)
                        {
                            return;
                        }
                        // Id 0 and Id 104 get the add and move items but no edit or remove items.
                        if (categoryInfoClicked.Id == 0 ||
                            categoryInfoClicked.Id == 104)
                        {
                            // Do not let user edit this one
                            contextMenu = CreateCategoryContextMenu(false, validateCategoryUp, validateCategoryDown);

                        }
                        else
                        {
                            contextMenu = CreateCategoryContextMenu(true,validateCategoryUp,validateCategoryDown);
                        }

                        // Marks the right-click selection so AfterSelect skips its query once and
                        // then resets the flag.
                        _rightClickSelect = true;
                        // This selection raises AfterSelect, which consumes _rightClickSelect and
                        // skips the query.
                        _categoryTreeView.SelectedNode = nodeClicked;   // Select as well
                    }
                    else
                    {
                        // Right clicks on empty space give a menu with only the Add item.
                        contextMenu = this.CreateCategoryContextMenu(false, false, false);
                    }
                    // Show the context menu


                    Point menuPoint = new Point(e.X, e.Y);
                    contextMenu.Show(this._categoryTreeView, menuPoint);
                }
                else if (nodeClicked != null && this._categoryTreeView.SelectedNodes.Contains(nodeClicked))
                {
                    CategoryInfo categoryInfo = (CategoryInfo)nodeClicked.Tag;
                    if (categoryInfo.Id == 0)
                    {
                        SetBranchVisibility(nodeClicked, true);
                    }
                    UpdateLibraryView();
                }

            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }

        }


        /// <summary>
        /// Builds a new menu each time, with fresh Click handlers. Example: edit false, moveUp true
        /// and moveDown false give Add category, a separator, then Move up.
        /// </summary>
        private ContextMenu CreateCategoryContextMenu(bool edit, bool moveUp, bool moveDown)
        {
            ContextMenu menu = new ContextMenu();

            List<MenuItem> items = new List<MenuItem>();
            MenuItem menuItem = new MenuItem();

            menuItem.Text = "Add category...";
            menuItem.Click += new EventHandler(menuItemAddCategory_Click);
            items.Add(menuItem);


            if (edit)
            {
                menuItem = new MenuItem();
                menuItem.Text = "Edit category...";
                menuItem.Click +=new EventHandler(menuItemEditCategory_Click);
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "Remove category";
                menuItem.Click +=new EventHandler(menuItemRemoveCategory_Click);
                items.Add(menuItem);
            }

            // The separator appears only when at least one move item follows it.
            if (moveUp || moveDown)
            {
                menuItem = new MenuItem();
                menuItem.Text = "-";
                items.Add(menuItem);
            }

            if (moveUp)
            {
                menuItem = new MenuItem();
                menuItem.Text = "Move up";
                menuItem.Shortcut = Shortcut.F3;
                menuItem.Click += new EventHandler(menuItemMoveUp_Click);
                items.Add(menuItem);
            }

            if (moveDown)
            {
                menuItem = new MenuItem();
                menuItem.Text = "Move Down";
                menuItem.Shortcut = Shortcut.F4;
                menuItem.Click += new EventHandler(menuItemMoveDown_Click);
                items.Add(menuItem);
            }

            menu.MenuItems.AddRange(items.ToArray());
            return menu;
        }

        public bool ValidateMoveCategoryUp(TreeNode node)
        {
            // Root nodes have index 0 and are never movable up. A null Tag throws inside the try
            // and is logged, which leaves the result false.
            bool result = false;

            try
            {
                int index = node.Index;
                CategoryInfo categoryInfo = (CategoryInfo)node.Tag;

                // A node can move up only if it is not first among its siblings and its Id is not
                // 1.
                if (index > 0 && categoryInfo.Id != 1)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }

            return result;
        }

        public bool ValidateMoveCategoryDown(TreeNode node)
        {
            bool result = false;

            // NextNode is read outside the try. It is null for the last sibling, but the index
            // test below keeps it from being used then.
            TreeNode parentNode = node.Parent;
            TreeNode nextNode = node.NextNode;

            try
            {
                int index = node.Index;

                CategoryInfo categoryInfo = (CategoryInfo)node.Tag;

                // Moving down also needs the next sibling's Id not to be 1. That keeps nodes from
                // passing the Id-1 node. Root nodes, which have no parent, never move.
                if (parentNode != null && index < parentNode.Nodes.Count - 1 && categoryInfo.Id != 1 )
                {
                    CategoryInfo nextCategoryInfo = (CategoryInfo)nextNode.Tag;
                    if (nextCategoryInfo.Id != 1)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }

            return result;
        }

        public void UserMoveCategoryUp()
        {
            // If the library panel is not showing, the first call only switches to it. A second
            // call is needed to do the move.
            if (_navigationBar.SelectedPanelIndex != LibraryPanelIndex)
            {
                _navigationBar.SelectedPanelIndex = LibraryPanelIndex;
                return;
            }

            if (_categoryTreeView.SelectedNode != null)
            {

                TreeNode nodeSelected = _categoryTreeView.SelectedNode;
                // The index is read before the remove, because the store's Remove shifts the later
                // siblings.
                int index = nodeSelected.Index;

                if (this.ValidateMoveCategoryUp(nodeSelected))
                {
                    TreeNode parentNode = nodeSelected.Parent;

                    CategoryInfo categoryInfoSelected   = (CategoryInfo)nodeSelected.Tag;
                    CategoryInfo categoryInfoParentNode = (CategoryInfo)parentNode.Tag;

                    // The move is a remove and then an insert. The event handlers reuse the node
                    // kept in category.Tag, so reselecting nodeSelected afterwards still points at
                    // the moved entry. Remove strips the category from its photos, so they are
                    // taken first and given it back after the insert.
                    PhotoCollection photos = PhotoArchive.GetPhotos(categoryInfoSelected);
                    PhotoArchive.Categories.Remove(categoryInfoSelected);
                    // Example: a node at index 2 is reinserted at 1, before its former previous
                    // sibling.
                    PhotoArchive.Categories.Insert(categoryInfoParentNode, categoryInfoSelected, index-1);
                    photos.AddCategory(categoryInfoSelected);

                    // Reselecting raises AfterSelect. Unless it is muted, this checks only the
                    // moved branch and requeries.
                    _categoryTreeView.SelectedNode = nodeSelected;
                }
            }

        }

        public void UserMoveCategoryDown()
        {
            if (_navigationBar.SelectedPanelIndex != LibraryPanelIndex)
            {
                _navigationBar.SelectedPanelIndex = LibraryPanelIndex;
                return;
            }

            if (_categoryTreeView.SelectedNode != null)
            {

                TreeNode nodeSelected = _categoryTreeView.SelectedNode;
                // As in the up move, the index is captured before the remove changes sibling
                // positions.
                int index = nodeSelected.Index;

                if (this.ValidateMoveCategoryDown(nodeSelected))
                {
                    TreeNode parentNode = nodeSelected.Parent;

                    CategoryInfo categoryInfoSelected   = (CategoryInfo)nodeSelected.Tag;
                    CategoryInfo categoryInfoParentNode = (CategoryInfo)parentNode.Tag;

                    PhotoCollection photos = PhotoArchive.GetPhotos(categoryInfoSelected);
                    PhotoArchive.Categories.Remove(categoryInfoSelected);
                    // The index is taken before the remove. After the remove, index + 1 places the
                    // node after what was its next sibling. For example, a node at 2 with a
                    // sibling at 3 drops into slot 3, after that sibling.
                    PhotoArchive.Categories.Insert(categoryInfoParentNode, categoryInfoSelected, index + 1);
                    photos.AddCategory(categoryInfoSelected);

                    // Same reselect as in the up move, so the moved node stays the selection and
                    // the view follows it.
                    _categoryTreeView.SelectedNode = nodeSelected;

                }
            }
        }

        private void menuItemMoveUp_Click(object sender, EventArgs e)
        {
            UserMoveCategoryUp();
        }

        private void menuItemMoveDown_Click(object sender, EventArgs e)
        {
            UserMoveCategoryDown();
        }


        private void menuItemAddCategory_Click(object sender, EventArgs e)
        {
            UserAddCategory();
        }

        private void menuItemEditCategory_Click(object sender, EventArgs e)
        {
            UserEditCategory();
        }

        private void menuItemRemoveCategory_Click(object sender, EventArgs e)
        {
            UserRemoveCategory();
        }

        /// <summary>
        /// Allows the user to use the mouse wheel command to move up and down in the category selection.
        /// </summary>
        public void MouseWheelAction(int delta)
        {
            if (!this.Enabled)
            {
                return;
            }
        }

        #region Proof Tree

        private void categoryTreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {

            // Wraps the drag event so the target category, the drop point and the permission
            // checks come from one place.
            TreeDragEventArgs args = new TreeDragEventArgs(this._categoryTreeView,e);

            // See if it's near the top
            if (args.DragPoint.Y < 25)
            {
                // TargetCategory.Tag must hold its node in the primary tree for the scroll to
                // work.
                TreeNode targetNode = (TreeNode)args.TargetCategory.Tag;
                TreeNode previousNode = targetNode.PrevVisibleNode;
                if (previousNode != null)
                {
                    previousNode.EnsureVisible();
                    // The 200 ms pause slows auto-scroll to one row per drag event, and DoEvents
                    // repaints. Both block the UI thread while the drag goes on.
                    Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            // See if it's near the bottom
            if (args.DragPoint.Y > this._categoryTreeView.Bottom - 25)
            {
                TreeNode targetNode = (TreeNode)args.TargetCategory.Tag;
                TreeNode nextNode = targetNode.NextVisibleNode;
                if (nextNode != null)
                {
                    nextNode.EnsureVisible();
                    Thread.Sleep(200);
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            // The feedback is all or nothing: DragDropEffects.All when allowed, None otherwise.
            if (!args.OperationAllowed)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.All;
            }
        }


        private void categoryTreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // The permission is checked again on drop, because the drop point can differ from
                // the last DragOver.
                TreeDragEventArgs args = new TreeDragEventArgs(this._categoryTreeView,e);
                if (!args.OperationAllowed)
                {
                    return;
                }

                // Check for drag and drop of photos
                if (args.DraggingPhotos)
                {
                    // Photos dropped on a category gain that category. Photos keep the categories
                    // they already had.
                    args.SourcePhotos.AddCategory(args.TargetCategory);
                    UpdateLibraryView();
                }

                // Check for drag and drop of categories
                if (args.DraggingCategory)
                { 

                    // Dropping a category on itself is ignored.
                    if(args.SourceCategory == args.TargetCategory)
                    {
                        return;
                    }

                    PhotoCollection targetPhotos;

                    // When dropping onto one of its own descendants, the source's children are
                    // first lifted up to the source's parent, so the move cannot create a cycle.
                    if (PhotoArchive.Categories.IsDescendent(args.SourceCategory,args.TargetCategory))
                    {
                        // If target is a descendent of the source,
                        // move the children of the source up to the source parent before continuing

                        int currentTargetIndex = args.SourceCategory.Index;

                        // ToArray snapshots the children because each Remove changes the live
                        // Children list during the loop.
                        foreach(CategoryInfo childCategoryInfo in args.SourceCategory.Children.ToArray())
                        {
                            // The photo set is captured before the remove, and the category is put
                            // back on those photos after the reinsert. This assumes Remove strips
                            // the category from its photos.
                            targetPhotos = PhotoArchive.GetPhotos(childCategoryInfo);
                            PhotoArchive.Categories.Remove(childCategoryInfo);

                            PhotoArchive.Categories.Insert(args.SourceCategory.Parent,childCategoryInfo, currentTargetIndex);

                            targetPhotos.AddCategory(childCategoryInfo);

                            currentTargetIndex++;
                        }

                    }

                    // save a copy of the photos in order to update them once the category is moved

                    targetPhotos = PhotoArchive.GetPhotos(args.SourceCategory);

                    PhotoArchive.Categories.Remove(args.SourceCategory);
                    // The moved category becomes the first child of the drop target.
                    PhotoArchive.Categories.Insert(args.TargetCategory, args.SourceCategory, 0);

                    targetPhotos.AddCategory(args.SourceCategory);

                    TreeNode targetNode = (TreeNode)args.TargetCategory.Tag;
                    // Expands the target so the moved category, now its first child, is visible.
                    targetNode.Expand();
                }
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }
        }

        private void categoryTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {

            // Determine whether the event was caused by the left button
            if (MouseButtons.Left != e.Button)
            {
                return;
            }

            TreeNode node = (TreeNode)e.Item;
            // A null Tag ends the drag before it starts.
            CategoryInfo categoryInfo = (CategoryInfo)node.Tag;

            if (categoryInfo == null)
            {
                return;
            }

            // Do not allow draging of the top nodes
            if (
                categoryInfo.Id == (int)CategoryInfo.KnownCategory.All ||
                categoryInfo.Id == (int)CategoryInfo.KnownCategory.NoCategory)
            {
                return;
            }




            // Create a new DataObject
            DataObject dataObject = new DataObject();
            // Category drags are stored under this string key. A drop target has to ask for the
            // same key to receive the category.
            dataObject.SetData("PhotoFinale.TreeNode.Category", categoryInfo);


            // Start DragDrop with a DragDropEffects.Copy and a DragDropEffects.Move
            this.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
        }


        #endregion

        #region Photo Query and Display methods

        /// <summary>
        /// Refreshes whichever panel is active. The order panel, and any index not matched here,
        /// does nothing.
        /// </summary>
        public void UpdateLibraryView()
        {
            // ActiveGroup is the navigation bar's selected index, so the branch taken follows
            // whichever panel is showing.
            try
            {
                if (ActiveGroup == FolderPanelIndex)
                {
                    DisplaySelectedFolderContents(this._folderListView);
                }
                else if (ActiveGroup == LibraryPanelIndex)
                {
                    // Query raises QueryBegin, QueryItem per photo, and QueryEnd, and the handlers
                    // below supply the filter.
                    PhotoArchive.Query();
                }
                else if (ActiveGroup == WebPanelIndex)
                {
                    DisplayWebFolders(this._webTreeView);
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }

        // Each time a query begins
        private void PhotoArchive_QueryBegin()
        {
            try
            {
                // Rebuilds the filter every time a query starts. The folder panel matches on a
                // single directory, and the library panel matches on one condition per checked
                // category node.
                _searchConditionList.Clear();

                if (ActiveGroup == FolderPanelIndex)
                {
                    PhotoFolder photoFolder = this.SelectedFolder;

                    if (photoFolder != null)
                    {
                        // The folder condition matches photos by directory equality with the
                        // selected folder.
                        DirectoryInfo directoryInfo = new DirectoryInfo(photoFolder.Directory);
                        SearchCondition searchCondition = new SearchCondition();
                        searchCondition.Object = ConditionObject.Directory;
                        searchCondition.Operator = ConditionOperator.Equals;
                        searchCondition.SetContent(directoryInfo);
                        _searchConditionList.Add(searchCondition);
                    }
                }
                else if (ActiveGroup == LibraryPanelIndex)
                {
                    List<TreeNode> nodeList = GetNodeList(_categoryTreeView);

                    // Only checked nodes add conditions. Example: All checked with two checked
                    // children gives three conditions, one per node.
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        TreeNode node = nodeList[i];

                        bool included = node.Checked;

                        if (included)
                        {
                            CategoryInfo categoryInfo = (CategoryInfo)node.Tag;

                            SearchCondition searchCondition = new SearchCondition();
                            searchCondition.Object = ConditionObject.CategoryId;
                            searchCondition.Operator = ConditionOperator.ContainsAnd;
                            searchCondition.SetContent(categoryInfo.Id);

                            _searchConditionList.Add(searchCondition);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }

        /// <summary>
        /// The conditions are ORed together: a photo is included when any one condition matches.
        /// With no conditions, for example when nothing is checked, every photo is excluded.
        /// </summary>
        private bool PhotoArchive_QueryItem(PhotoInfo photoInfo)
        {
            // Example: with conditions for categories 5 and 7, a photo in 7 alone matches on the
            // second condition and is included.
            foreach (SearchCondition searchCondition in _searchConditionList)
            {
                if (searchCondition.Match(photoInfo))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returning false stops the query. The progress dialog is created lazily on the first
        /// callback. Once the user presses the button, the dialog result is Abort and later
        /// callbacks stop the query.
        /// </summary>
        private bool PhotoArchive_QueryProgress(float percentComplete)
        {
            // The first callback of each query creates and shows the dialog and reports progress.
            // The Abort check runs from the second callback on.
            if (_queryProgressDialog == null)
            {
                _queryProgressDialog = new BusyProgressForm("Cataloging", App.Data.MainForm);
                _queryProgressDialog.Owner = App.Data.MainForm;
                _queryProgressDialog.CancelButton.Text = "Continue Later";
                _queryProgressDialog.Show();
                // DoEvents lets the new dialog paint while the query keeps the UI thread busy.
                Application.DoEvents();
            }
            else if (_queryProgressDialog.DialogResult == DialogResult.Abort)
            {
                return false;
            }

            _queryProgressDialog.Message = "Cataloging new photos";
            _queryProgressDialog.Progress = percentComplete;

            return true;
        }

        private void PhotoArchive_QueryEnd()
        {
            // The field is cleared, so the next query makes a new dialog.
            if (_queryProgressDialog != null)
            {
                // Closes the dialog even when the user stopped the query, so no dialog stays open
                // after QueryEnd.
                _queryProgressDialog.Close();
                _queryProgressDialog = null;
            }
        }

        #endregion

        #region Web Panel Methods

        public void SelectWebAlbum(Album album)
        {
            // Setting SelectedNode raises AfterSelect, which downloads the album's photos. An
            // album with no node gives null and clears the selection.
            TreeNode node = NavigationControl.WebNodeFromAlbum(_webTreeView,album.Row);
            _webTreeView.SelectedNode = node;
        }


        #region Web Panel Event Handlers

        private void webEditButton_Click(object sender, EventArgs e)
        {
            EditWebAlbumProperties();
        }

        private void webShareButton_Click(object sender, EventArgs e)
        {
            ShareWebAlbum();
        }

        /// <summary>
        /// Opens the share dialog for the selected album and reloads the album list when it returns
        /// OK.
        /// </summary>
        private void ShareWebAlbum()
        {
            if (_webTreeView.SelectedNode == null)
            {
                MessageBox.Show("Click on a Web Album first to share it.", System.Windows.Forms.Application.ProductName);
                return;
            }

            AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
            // The root node has no AlbumRow, so selecting it and asking to share does nothing,
            // without a message.
            if (albumRow == null)
            {
                return;
            }

            
            Album album = new Album(albumRow);

            Share share = new Share(album);

            if (DialogResult.OK == share.ShowDialog(this))
            {
                // Reloading rebuilds the tree from the server, so the sharing icon reflects the
                // new state.
                DisplayWebFolders(this._webTreeView);
            }
        }


        /// <summary>
        /// Opens the web wizard on the selected album, so the default photo collection is added to
        /// that album and not to a new one.
        /// </summary>
        private void menuItemAddMorePhotosWeb_Click(object sender, EventArgs e)
        {
            if (_webTreeView.SelectedNode == null)
            {
                MessageBox.Show("Click on a Web Album first to add more photos to it.", System.Windows.Forms.Application.ProductName);
                return;
            }

            AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
            if (albumRow == null)
            {
                return;
            }

            using (Normero.PhotoFinale.Order.WebWizard wizard = new Normero.PhotoFinale.Order.WebWizard(App.Data.Brand.PFLabDealer.DealerCode, _thumbBrowser.GetDefaultPhotoCollection("Web Sharing"), App.Data.TempDataDirectory, App.Data.AddressBookFile, new Album(albumRow)))
            {
                if (DialogResult.OK == wizard.ShowDialog())
                {
                    // Only the selected album's photos are redownloaded. The album list is left as
                    // it is.
                    DisplaySelectedWebAlbum();
                }
            }

        }

        private void menuItemShareWeb_Click(object sender, EventArgs e)
        {
            ShareWebAlbum();
        }

        /// <summary>
        /// Edit mode adds the per-album items, grouped by separators: remove, add photos and share,
        /// then show page, then properties.
        /// </summary>
        private ContextMenu CreateWebContextMenu(bool edit, string albumName)
        {
            ContextMenu menu = new ContextMenu();

            List<MenuItem> items = new List<MenuItem>();
            MenuItem menuItem = null;

            menuItem = new MenuItem();
            menuItem.Text = "Add new web album...";
            menuItem.Click += new EventHandler(menuItemAddWeb_Click);
            items.Add(menuItem);


            if (edit)
            {
                menuItem = new MenuItem();
                menuItem.Text = "Remove web album...";
                menuItem.Click += new EventHandler(menuItemRemoveWeb_Click);
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "Add more photos to web album...";
                menuItem.Click +=new EventHandler(menuItemAddMorePhotosWeb_Click);
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "Share web album...";
                menuItem.Click +=new EventHandler(menuItemShareWeb_Click);
                items.Add(menuItem);


                menuItem = new MenuItem();
                menuItem.Text = "-";
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "Show web page...";
                menuItem.Click += new EventHandler(menuItemBrowseWeb_Click);
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "-";
                items.Add(menuItem);

                menuItem = new MenuItem();
                menuItem.Text = "Properties...";
                menuItem.Click += new EventHandler(menuItemEditWeb_Click);
                items.Add(menuItem);

            }

            menu.MenuItems.AddRange(items.ToArray());
            return menu;
        }

        private void menuItemBrowseWeb_Click(object sender, EventArgs e)
        {
            try
            {
                if (_webTreeView.SelectedNode == null)
                {
                    return;
                }

                AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
                if (albumRow == null)
                {
                    return;
                }

                // Process.Start with a URL hands it to the system's default handler. A failure is
                // logged only.
                System.Diagnostics.Process.Start(albumRow.Url);
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }
        }

        private void menuItemAddWeb_Click(object sender, EventArgs e)
        {
            AddWebAlbum();
        }

        /// <summary>
        /// Checks web sharing first. The wizard runs with null as its album, so it creates a new
        /// one.
        /// </summary>
        public void AddWebAlbum()
        {
            if (!App.Data.WebShareEnabled)
            {
                MessageBox.Show("This feature must be enabled by the retailer where you received Photo Finale.", System.Windows.Forms.Application.ProductName);
                return;
            }



            // The named default collection is taken from the thumb browser as the photos for the
            // new album.
            PhotoCollection photos = _thumbBrowser.GetDefaultPhotoCollection("Web Sharing");
            string dealerCode = App.Data.Brand.PFLabDealer.DealerCode;
            string tempDisk = App.Data.TempDataDirectory;
            string addressBook = App.Data.AddressBookFile;

            using (Normero.PhotoFinale.Order.WebWizard wizard = new Normero.PhotoFinale.Order.WebWizard(dealerCode, photos, tempDisk, addressBook, null))
            {
                DialogResult result = wizard.ShowDialog();

                if (DialogResult.OK == result)
                {
                    // Either path reloads the album tree: switching panels triggers the sign-in
                    // handler, which loads the albums, and otherwise UpdateLibraryView does it.
                    // That reload is needed before SelectWebAlbum can find the new album's node.
                    if (ActiveGroup != WebPanelIndex)
                    {
                        ActiveGroup = WebPanelIndex;
                    }
                    else
                    {
                        UpdateLibraryView();
                    }

                    this.SelectWebAlbum(wizard.AlbumChanged);
                }
            }
        }

        /// <summary>
        /// Same flow as AddWebAlbum, but the album is built from the thumb browser's current
        /// selection instead of its default collection.
        /// </summary>
        public void AddWebAlbumRawSelection()
        {
            if (!App.Data.WebShareEnabled)
            {
                MessageBox.Show("This feature must be enabled by the retailer where you received Photo Finale.", System.Windows.Forms.Application.ProductName);
                return;
            }

            using (Normero.PhotoFinale.Order.WebWizard wizard = new Normero.PhotoFinale.Order.WebWizard(App.Data.Brand.PFLabDealer.DealerCode, _thumbBrowser.SelectedPhotos, App.Data.TempDataDirectory, App.Data.AddressBookFile, null))
            {
                if (DialogResult.OK == wizard.ShowDialog())
                {
                    if (ActiveGroup != WebPanelIndex)
                    {
                        ActiveGroup = WebPanelIndex;
                    }
                    else
                    {
                        UpdateLibraryView();
                    }

                    this.SelectWebAlbum(wizard.AlbumChanged);
                }
            }
        }

        private void menuItemEditWeb_Click(object sender, EventArgs e)
        {
            EditWebAlbumProperties();
        }

        public void EditWebAlbumProperties()
        {
            AlbumAgent albumAgent = null;
            BusyForm busyForm = null;

            try
            {

                if (!App.Data.WebShareEnabled)
                {
                    MessageBox.Show("This feature must be enabled by the retailer where you received Photo Finale.", System.Windows.Forms.Application.ProductName);
                    return;
                }


                // Sign-in is offered only once. If the user is still not authenticated afterwards,
                // the action is dropped without a message.
                if (!AuthenticationService.IsAuthenticated)
                {
                    // RequestWebPanelSignIn shows the sign-in dialog only when needed, and also
                    // reloads the album tree once signed in.
                    this.RequestWebPanelSignIn();
                }
                if (!AuthenticationService.IsAuthenticated)
                {
                    return;
                }

                // If the web panel was not showing, the switch runs the panel-change handler,
                // which rebuilds the tree from the server before the selection check below.
                if (ActiveGroup != WebPanelIndex)
                {
                    ActiveGroup = WebPanelIndex;
                }


                if (_webTreeView.SelectedNode == null)
                {
                    MessageBox.Show("Click on a Web Album first to view it's properties.", System.Windows.Forms.Application.ProductName);
                    return;
                }

                AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
                if (albumRow == null)
                {
                    return;
                }

                AlbumProperties albumProperties = new AlbumProperties(albumRow);
                DialogResult result = albumProperties.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    // The busy form stays up during the upload. The finally block closes it and
                    // disposes the agent even if the save throws.
                    busyForm = new BusyForm("Updating album properties");
                    busyForm.Show();
                    Application.DoEvents();

                    albumAgent = new AlbumAgent();
                    // The properties dialog edits the row inside _albumsDataSet, so saving the
                    // whole set uploads that change.
                    albumAgent.SaveAlbums(_albumsDataSet);

                    // Makes sure the web panel is showing before the tree is reloaded with the
                    // saved values.
                    ActiveGroup = WebPanelIndex;

                    DisplayWebFolders(_webTreeView);
                }

            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            finally
            {
                if (albumAgent != null)
                {
                    albumAgent.Dispose();
                }
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        private void menuItemRemoveWeb_Click(object sender, EventArgs e)
        {
            RemoveWebAlbum();
        }

        /// <summary>
        /// Rebuilds the web tree from the server and returns how many albums it found. It returns
        /// 0, with the edit buttons turned off, when nobody is signed in or an error occurs.
        /// </summary>
        private int DisplayWebFolders(SharpLibrary.WinControls.TreeViewEx treeView)
        {
            // Both objects are released in finally on every path, including the early return when
            // signed out.
            AlbumAgent albumAgent = null;
            BusyForm busyForm = null;

            try
            {
                // The tree is reset to just its root before the sign-in check, so stale albums are
                // never left on screen.
                NavigationControl.AddStartingWebNodes(treeView);

                if (!AuthenticationService.IsAuthenticated)
                {
                    this.webAddButton.Enabled = false;
                    this.webEditButton.Enabled = false;
                    this.webRemoveButton.Enabled = false;
                    return 0;
                }


                busyForm = new BusyForm("Downloading albums");
                busyForm.Show();
                Application.DoEvents();


                albumAgent = new AlbumAgent();
                // Replaces the whole cached set. Node Tags from any earlier load point at rows of
                // the old set.
                this._albumsDataSet = albumAgent.GetUserAlbums(NormeroUser.Current.UserData.idUser);

                for (int i = 0; i < _albumsDataSet.Album.Count; i++)
                {
                    TreeNode node = new TreeNode(_albumsDataSet.Album[i].Name);
                    // The icon shows the album's Shared flag, so each node's picture tells shared
                    // and unshared albums apart.
                    if (_albumsDataSet.Album[i].Shared)
                    {
                        node.ImageIndex = (int)IconType.WebSharingCheck;
                        node.SelectedImageIndex = (int)IconType.WebSharingCheck;
                    }
                    else
                    {
                        node.ImageIndex = (int)IconType.WebSharingNotChecked;
                        node.SelectedImageIndex = (int)IconType.WebSharingNotChecked;
                    }
                    node.Tag = _albumsDataSet.Album[i];
                    // Albums go under the single root node made by AddStartingWebNodes, in the
                    // order the service returned them.
                    treeView.Nodes[0].Nodes.Add(node);
                }
                treeView.ExpandAll();

                this.webAddButton.Enabled = true;
                // Edit and remove need at least one album. Add only needs a signed-in user.
                if (_albumsDataSet.Album.Count > 0)
                {
                    this.webEditButton.Enabled = true;
                    this.webRemoveButton.Enabled = true;
                }
                else
                {
                    this.webEditButton.Enabled = false;
                    this.webRemoveButton.Enabled = false;
                }

                return _albumsDataSet.Album.Count;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return 0;
            }
            finally
            {
                if (albumAgent != null)
                {
                    albumAgent.Dispose();
                }
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }

        }

        /// <summary>
        /// Each selection downloads the album's photos. Selecting the root does nothing, because
        /// its Tag is null.
        /// </summary>
        private void webTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DisplaySelectedWebAlbum();
        }

        public void DisplaySelectedWebAlbum()
        {

            BusyForm busyForm = null;

            try
            {
                if (_webTreeView.SelectedNode == null)
                {
                    return;
                }

                AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
                if (albumRow == null)
                {
                    return;
                }

                busyForm = new BusyForm("Downloading photos");
                busyForm.Show();
                Application.DoEvents();
               
 
                // The shared QueryItems collection is reused for album photos. This replaces
                // whatever the last library or folder query put there.
                PhotoArchive.QueryItems.Clear();

                PhotoArchive.QueryItems.Name = albumRow.Name;

                Album album = new Album(albumRow);

                foreach (PhotoDataSet.PhotoRow photoRow in album.Photos)
                {
                    PhotoArchive.QueryItems.Add(photoRow,true,false);
                }

                // The thumb browser is given the shared QueryItems collection itself, not a
                // separate copy.
                _thumbBrowser.Photos = PhotoArchive.QueryItems;
        
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            finally
            {
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        /// <summary>
        /// Unlike AddWebAlbum, this does not switch panels or select the new album. It only reloads
        /// the tree after OK.
        /// </summary>
        private void webAddButton_Click(object sender, EventArgs e)
        {
            if (!App.Data.WebShareEnabled)
            {
                MessageBox.Show("This feature must be enabled by the retailer where you received Photo Finale.", System.Windows.Forms.Application.ProductName);
                return;
            }

            PhotoCollection photos = _thumbBrowser.GetDefaultPhotoCollection("Web Sharing");
            string dealerCode = App.Data.Brand.PFLabDealer.DealerCode;
            string tempDisk = App.Data.TempDataDirectory;
            string addressBook = App.Data.AddressBookFile;


            using (Normero.PhotoFinale.Order.WebWizard wizard = new Normero.PhotoFinale.Order.WebWizard(dealerCode, photos, tempDisk, addressBook, null))
            {
                if (DialogResult.OK == wizard.ShowDialog())
                {
                    DisplayWebFolders(this._webTreeView);
                }
            }

        }

        private void webRemoveButton_Click(object sender, EventArgs e)
        {
            RemoveWebAlbum();
        }

        /// <summary>
        /// Deletes the selected album on the server after a Yes/No check, then reloads the tree.
        /// </summary>
        public void RemoveWebAlbum()
        {
            AlbumAgent albumAgent = null;
            BusyForm busyForm = null;

            try
            {
                if (!App.Data.WebShareEnabled)
                {
                    MessageBox.Show("This feature must be enabled by the retailer where you received Photo Finale.", System.Windows.Forms.Application.ProductName);
                    return;
                }

                if (!AuthenticationService.IsAuthenticated)
                {
                    this.RequestWebPanelSignIn();
                }
                if (!AuthenticationService.IsAuthenticated)
                {
                    return;
                }

                if (ActiveGroup != WebPanelIndex)
                {
                    ActiveGroup = WebPanelIndex;
                }

                if (_webTreeView.SelectedNode == null)
                {
                    MessageBox.Show("Click on a Web Album first to view it's properties.", System.Windows.Forms.Application.ProductName);
                    return;
                }

                AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)_webTreeView.SelectedNode.Tag;
                if (albumRow == null)
                {
                    return;
                }

                DialogResult result = MessageBox.Show("Are you sure you want to permanently remove the web album \"" + albumRow.Name + "\"?", "Remove Web Album", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    ActiveGroup = WebPanelIndex;

                    busyForm = new BusyForm("Removing album");
                    busyForm.Show();
                    Application.DoEvents();

                    albumAgent = new AlbumAgent();
                    // The service call takes an array of ids. Here it holds just the one selected
                    // album.
                    albumAgent.DeleteAlbums(new int[] { albumRow.idAlbum } );

                    // The reload drops the removed album's node and updates the edit and remove
                    // buttons from the new count.
                    DisplayWebFolders(_webTreeView);
                }

            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            finally
            {
                if (albumAgent != null)
                {
                    albumAgent.Dispose();
                }
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }




        }

        private void RequestWebPanelSignIn()
        {
            // Without a lab dealer there is no POS helper to sign in through, so nothing happens.
            if (App.Data.Brand.PFLabDealer == null)
            {
                return;
            }

            // Captured before the dialog, so the welcome logic below can tell a fresh sign-in from
            // one that already existed.
            bool authenticated = AuthenticationService.IsAuthenticated;

            Normero.PhotoFinale.Order.POSHelper helper = new Normero.PhotoFinale.Order.POSHelper(App.Data.Brand.PFLabDealer);

            if (!authenticated)
            {
                Normero.PhotoFinale.Order.MembershipSignInWeb signin = new Normero.PhotoFinale.Order.MembershipSignInWeb(helper);
                signin.ShowDialog();
            }

            if (AuthenticationService.IsAuthenticated)
            {
                // Reloads the album tree on every call that ends signed in, not only on a fresh
                // sign-in.
                int count = this.DisplayWebFolders(this._webTreeView);

                try
                {
                    // The tip popup or welcome notice appears only when this call is the one that
                    // signed the user in. Accounts with fewer than 3 albums get the popup that
                    // points at the add button; others get a welcome notice.
                    if (!authenticated)
                    {
                        if (count < 3)
                        {
                            // The bitmap's height sets the popup's vertical offset, and its size
                            // sets the popup's content rectangle.
                            Bitmap popBitmap = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.PopupInfoWebLogin.png");

                            Point location = this.webAddButton.Location;
                            // The popup sits just above the add button, its height plus 3 px
                            // higher, and is clamped to the screen's left edge.
                            location.Y -= popBitmap.Height + 3; // make it show a bit above
                            // The button lives in the sub-panel, which sits at (0, 0) inside
                            // webPanel, so converting through webPanel gives the right screen
                            // point. Example: the button at (4, 320) with a bitmap 100 px tall
                            // gives y = 217 before conversion.
                            location = this.webPanel.PointToScreen(location);
                            if (location.X < 0)
                            {
                                location.X = 0;
                            }

                            // Centre of the button. With the designer's 36x34 size at (4, 320)
                            // this is (22, 337) before screen conversion.
                            Point arrowPoint = this.webAddButton.Location;
                            arrowPoint.X += this.webAddButton.Width / 2;
                            arrowPoint.Y += this.webAddButton.Height / 2;
                            arrowPoint = this.webPanel.PointToScreen(arrowPoint);


                            // The cursor is moved to the centre of the add button, where the
                            // popup's arrow points.
                            Cursor.Position = arrowPoint;

                            // Make pop up info

                            popupInfo = new PopupInfo();
                            popupInfo.SetBackgroundImage(popBitmap, Color.FromArgb(255, 0, 255));
                            popupInfo.ContentRectangle = new Rectangle(0, 0, popBitmap.Width, popBitmap.Height);
                            popupInfo.VisibleSpan = 15000;
                            // Clicking the popup calls HidePopups, so it can be dismissed before
                            // it times out.
                            popupInfo.Click += new EventHandler(popupInfo_Click);
                            popupInfo.AnimationStyle = PopupInfoAnimationStyle.FadeInOut;
                            popupInfo.ShowPopup(location);
                        }
                        else
                        {
                            Notify notify = new Notify();
                            // The notice greets the signed-in user by first name.
                            notify.Message = "Welcome " + NormeroUser.Current.FirstName + ", you have successfully signed in.";
                            notify.Display();
                        }
                    }
                }
                catch (Exception exception)
                {
                    Log.Exception(exception);
                }
            }

        }

        private void _webTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            // Signed-out users get the sign-in prompt on any mouse-up. Once signed in, only a bare
            // right click opens a menu.
            ContextMenu contextMenu = null;

            try
            {

                // Any mouse-up on the web tree while signed out goes to the sign-in prompt
                // instead.
                if (!AuthenticationService.IsAuthenticated)
                {
                    this.RequestWebPanelSignIn();
                    return;
                }


                // Client coordinates from the event go straight into GetNodeAt.
                TreeNode nodeClicked = _webTreeView.GetNodeAt(new Point(e.X,e.Y));

                if (e.Button == MouseButtons.Right && 0 == (int)Control.ModifierKeys)
                {
                    if (nodeClicked != null)
                    {
                        // The root node's Tag is null, so right clicking the root shows no menu.
                        AlbumDataSet.AlbumRow albumRow = (AlbumDataSet.AlbumRow)nodeClicked.Tag;
                        if (albumRow == null)
                        {
                            return;
                        }

                        contextMenu = CreateWebContextMenu(true,albumRow.Name);
                        _webTreeView.SelectedNode = nodeClicked;
                    }
                    else
                    {
                        // Right clicks on empty space give a menu with only the add item. The
                        // album name is unused in that case.
                        contextMenu = CreateWebContextMenu(false,"");
                    }

                    // Show the context menu

                    Point menuPoint = new Point(e.X, e.Y);
                    contextMenu.Show(this._webTreeView, menuPoint);
                }

            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }
        }


        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds every child control and wires most event handlers. The panels are added in the
        /// order order, library, folder, web with index 1 selected, but
        /// InternalValidateDealerOptions later removes or appends panels, so the constructor
        /// recomputes all panel indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Normero.PhotoFinale.NavigationControl));
            this.folderListContextMenu = new System.Windows.Forms.ContextMenu();
            this.folderListContextMenu_AddFolder = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_Rename = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_Delete = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_Separator1 = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_RenameMultiple = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_Separator2 = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_FolderProperties = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_AddFolder_NoSelection = new System.Windows.Forms.MenuItem();
            this.folderListContextMenu_NoSelection = new System.Windows.Forms.ContextMenu();
            this.getPhotosButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this._folderListView = new Normero.PhotoFinale.Controls.DataListView();
            this.photoFolderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._navigationBar = new SharpLibrary.WinControls.NavigationBar();
            this.orderPanel = new SharpLibrary.WinControls.NavigationPanel();
            this.orderPanel_SubPanel = new SharpLibrary.WinControls.NavigationSubPanel();
            this.buyprintsQuickButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.label1 = new System.Windows.Forms.Label();
            this.getPhotosQuickButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this._libraryPanel = new SharpLibrary.WinControls.NavigationPanel();
            this.libraryPanel_SubPanel = new SharpLibrary.WinControls.NavigationSubPanel();
            this._folderPanel = new SharpLibrary.WinControls.NavigationPanel();
            this.folderPanel_SubPanel = new SharpLibrary.WinControls.NavigationSubPanel();
            this.webPanel = new SharpLibrary.WinControls.NavigationPanel();
            this.webPanel_SubPanel = new SharpLibrary.WinControls.NavigationSubPanel();
            this.webEditButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.webRemoveButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this.webAddButton = new Normero.PhotoFinale.Controls.TransparentButton();
            this._webTreeView = new SharpLibrary.WinControls.TreeViewEx();
            this._libraryTabControl = new SharpLibrary.WinControls.TabControlEx();
            this.categoryTabPage = new SharpLibrary.WinControls.TabPageEx();
            this.categoryPanelGetPhotos = new Normero.PhotoFinale.Controls.TransparentButton();
            this.categoryPanelSearch = new Normero.PhotoFinale.Controls.TransparentButton();
            this._categoryTreeView = new SharpLibrary.WinControls.TreeViewEx();
            this.editCategory = new Normero.PhotoFinale.Controls.TransparentButton();
            this.removeCategory = new Normero.PhotoFinale.Controls.TransparentButton();
            this.addCategory = new Normero.PhotoFinale.Controls.TransparentButton();
            this.collectionTabPage = new SharpLibrary.WinControls.TabPageEx();
            this.transparentButton11 = new Normero.PhotoFinale.Controls.TransparentButton();
            this.transparentButton12 = new Normero.PhotoFinale.Controls.TransparentButton();
            this.editCollection = new Normero.PhotoFinale.Controls.TransparentButton();
            this.removeCollection = new Normero.PhotoFinale.Controls.TransparentButton();
            this.addCollection = new Normero.PhotoFinale.Controls.TransparentButton();
            this._collectionTreeView = new SharpLibrary.WinControls.TreeViewEx();
            ((System.ComponentModel.ISupportInitialize)(this._navigationBar)).BeginInit();
            this._navigationBar.SuspendLayout();
            this.orderPanel.SuspendLayout();
            this.orderPanel_SubPanel.SuspendLayout();
            this._libraryPanel.SuspendLayout();
            this.libraryPanel_SubPanel.SuspendLayout();
            this._folderPanel.SuspendLayout();
            this.folderPanel_SubPanel.SuspendLayout();
            this.webPanel.SuspendLayout();
            this.webPanel_SubPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._libraryTabControl)).BeginInit();
            this._libraryTabControl.SuspendLayout();
            this.categoryTabPage.SuspendLayout();
            this.collectionTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderListContextMenu
            // 
            this.folderListContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.folderListContextMenu_AddFolder,
            this.folderListContextMenu_Rename,
            this.folderListContextMenu_Delete,
            this.folderListContextMenu_Separator1,
            this.folderListContextMenu_RenameMultiple,
            this.folderListContextMenu_Separator2,
            this.folderListContextMenu_FolderProperties});
            // 
            // folderListContextMenu_AddFolder
            // 
            this.folderListContextMenu_AddFolder.Index = 0;
            this.folderListContextMenu_AddFolder.Text = "Add Photo Folder...";
            this.folderListContextMenu_AddFolder.Click += new System.EventHandler(this.folderListContextMenu_AddFolder_Click);
            // 
            // folderListContextMenu_Rename
            // 
            this.folderListContextMenu_Rename.Index = 1;
            this.folderListContextMenu_Rename.Text = "Rename Folder...";
            this.folderListContextMenu_Rename.Click += new System.EventHandler(this.folderListContextMenu_Rename_Click);
            // 
            // folderListContextMenu_Delete
            // 
            this.folderListContextMenu_Delete.Index = 2;
            this.folderListContextMenu_Delete.Text = "Remove Photo Folder...";
            this.folderListContextMenu_Delete.Click += new System.EventHandler(this.folderListContextMenu_Delete_Click);
            // 
            // folderListContextMenu_Separator1
            // 
            this.folderListContextMenu_Separator1.Index = 3;
            this.folderListContextMenu_Separator1.Text = "-";
            // 
            // folderListContextMenu_RenameMultiple
            // 
            this.folderListContextMenu_RenameMultiple.Index = 4;
            this.folderListContextMenu_RenameMultiple.Text = "Rename multiple photos...";
            this.folderListContextMenu_RenameMultiple.Click += new System.EventHandler(this.folderListContextMenu_RenameMultiple_Click);
            // 
            // folderListContextMenu_Separator2
            // 
            this.folderListContextMenu_Separator2.Index = 5;
            this.folderListContextMenu_Separator2.Text = "-";
            // 
            // folderListContextMenu_FolderProperties
            // 
            this.folderListContextMenu_FolderProperties.Index = 6;
            this.folderListContextMenu_FolderProperties.Text = "Properties...";
            this.folderListContextMenu_FolderProperties.Click += new System.EventHandler(this.folderListContextMenu_FolderProperties_Click);
            // 
            // folderListContextMenu_AddFolder_NoSelection
            // 
            this.folderListContextMenu_AddFolder_NoSelection.Index = 0;
            this.folderListContextMenu_AddFolder_NoSelection.Text = "Add Photo Folder...";
            this.folderListContextMenu_AddFolder_NoSelection.Click += new System.EventHandler(this.folderListContextMenu_AddFolder_Click);
            // 
            // folderListContextMenu_NoSelection
            // 
            this.folderListContextMenu_NoSelection.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.folderListContextMenu_AddFolder_NoSelection});
            // 
            // getPhotosButton
            // 
            this.getPhotosButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.getPhotosButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.getPhotosButton.BackColor = System.Drawing.Color.Transparent;
            this.getPhotosButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("getPhotosButton.ButtonImage")));
            this.getPhotosButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("getPhotosButton.ButtonImageHover")));
            this.getPhotosButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getPhotosButton.Image = null;
            this.getPhotosButton.Location = new System.Drawing.Point(5, 319);
            this.getPhotosButton.Name = "getPhotosButton";
            this.getPhotosButton.PadLeft = 0;
            this.getPhotosButton.PadMiddle = 0;
            this.getPhotosButton.PadTop = 0;
            this.getPhotosButton.RepeatOnHold = false;
            this.getPhotosButton.RepeatOnHoldInitialDelay = 1000;
            this.getPhotosButton.RepeatOnHoldInterval = 333;
            this.getPhotosButton.Size = new System.Drawing.Size(147, 30);
            this.getPhotosButton.TabIndex = 103;
            this.getPhotosButton.Text = "Get Photos";
            this.getPhotosButton.Click += new System.EventHandler(this.FolderPanel_GetPhotos_Click);
            // 
            // _folderListView
            // 
            this._folderListView.AllowDrop = true;
            this._folderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._folderListView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._folderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.photoFolderColumnHeader});
            this._folderListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._folderListView.FullRowSelect = true;
            this._folderListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._folderListView.HideSelection = false;
            this._folderListView.LabelWrap = false;
            this._folderListView.Location = new System.Drawing.Point(6, 6);
            this._folderListView.MultiSelect = false;
            this._folderListView.Name = "_folderListView";
            this._folderListView.Size = new System.Drawing.Size(156, 302);
            this._folderListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._folderListView.TabIndex = 102;
            this._folderListView.View = System.Windows.Forms.View.List;
            this._folderListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.folderListView_KeyDown);
            this._folderListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.folderListView_MouseDown);
            this._folderListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.folderListView_DragDrop);
            this._folderListView.SelectedIndexChanged += new System.EventHandler(this.folderListView_SelectedIndexChanged);
            this._folderListView.ShowItemToolTips = true;
            this._folderListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.folderListView_MouseUp);
            // 
            // photoFolderColumnHeader
            // 
            this.photoFolderColumnHeader.Text = "ColumnHeader";
            this.photoFolderColumnHeader.Width = 1000;
            // 
            // _navigationBar
            // 
            this._navigationBar.BackColor = System.Drawing.Color.LightGray;
            this._navigationBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(166)))), ((int)(((byte)(231)))));
            this._navigationBar.Cursor = System.Windows.Forms.Cursors.Default;
            this._navigationBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._navigationBar.FooterSettings.ShowNavigationPaneOptionsMenuItem = false;
            this._navigationBar.GripperGradientColor.End = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
            this._navigationBar.GripperGradientColor.Start = System.Drawing.Color.LightSteelBlue;
            this._navigationBar.HeaderBorderColor = System.Drawing.Color.Red;
            this._navigationBar.HeaderGradientColor.End = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
            this._navigationBar.HeaderGradientColor.Start = System.Drawing.Color.LightSteelBlue;
            this._navigationBar.Location = new System.Drawing.Point(0, 0);
            this._navigationBar.Name = "_navigationBar";
            this._navigationBar.NormalGradientColor.End = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(166)))), ((int)(((byte)(231)))));
            this._navigationBar.NormalGradientColor.Start = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this._navigationBar.Panels.AddRange(new SharpLibrary.WinControls.NavigationPanel[] {
            this.orderPanel,
            this._libraryPanel,
            this._folderPanel,
            this.webPanel});
            this._navigationBar.SelectedPanelIndex = 1;
            this._navigationBar.Size = new System.Drawing.Size(292, 554);
            this._navigationBar.TabIndex = 6;
            this._navigationBar.Text = "_navigationBar";
            this._navigationBar.SelectedPanelIndexChange += new SharpLibrary.WinControls.NavigationBarSelectedPanelIndexChangeEventHandler(this._navigationBar_SelectedPanelIndexChange);
            // 
            // orderPanel
            // 
            this.orderPanel.Location = new System.Drawing.Point(1, 25);
            this.orderPanel.Name = "orderPanel";
            this.orderPanel.Size = new System.Drawing.Size(168, 393);
            this.orderPanel.SubPanels.AddRange(new SharpLibrary.WinControls.NavigationSubPanel[] {
            this.orderPanel_SubPanel});
            this.orderPanel.TabIndex = 3;
            this.orderPanel.Title = "Order";
            // 
            // orderPanel_SubPanel
            // 
            this.orderPanel_SubPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.orderPanel_SubPanel.Controls.Add(this.buyprintsQuickButton);
            this.orderPanel_SubPanel.Controls.Add(this.label1);
            this.orderPanel_SubPanel.Controls.Add(this.getPhotosQuickButton);
            this.orderPanel_SubPanel.Controls.Add(this.pictureBox2);
            this.orderPanel_SubPanel.Controls.Add(this.pictureBox1);
            this.orderPanel_SubPanel.Controls.Add(this.label2);
            this.orderPanel_SubPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.orderPanel_SubPanel.Location = new System.Drawing.Point(0, 0);
            this.orderPanel_SubPanel.Name = "orderPanel_SubPanel";
            this.orderPanel_SubPanel.ShowHeader = false;
            this.orderPanel_SubPanel.Size = new System.Drawing.Size(168, 393);
            this.orderPanel_SubPanel.TabIndex = 0;
            this.orderPanel_SubPanel.Title = "orderPanel_SubPanel";
            // 
            // buyprintsQuickButton
            // 
            this.buyprintsQuickButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buyprintsQuickButton.BackColor = System.Drawing.Color.Transparent;
            this.buyprintsQuickButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("buyprintsQuickButton.ButtonImage")));
            this.buyprintsQuickButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("buyprintsQuickButton.ButtonImageHover")));
            this.buyprintsQuickButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buyprintsQuickButton.Image = null;
            this.buyprintsQuickButton.Location = new System.Drawing.Point(16, 240);
            this.buyprintsQuickButton.Name = "buyprintsQuickButton";
            this.buyprintsQuickButton.PadLeft = 0;
            this.buyprintsQuickButton.PadMiddle = 0;
            this.buyprintsQuickButton.PadTop = 0;
            this.buyprintsQuickButton.RepeatOnHold = false;
            this.buyprintsQuickButton.RepeatOnHoldInitialDelay = 1000;
            this.buyprintsQuickButton.RepeatOnHoldInterval = 333;
            this.buyprintsQuickButton.Size = new System.Drawing.Size(120, 32);
            this.buyprintsQuickButton.TabIndex = 106;
            this.buyprintsQuickButton.Text = "Buy Prints";
            this.buyprintsQuickButton.Click += new System.EventHandler(this.OrderPanel_StartOrder_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 48);
            this.label1.TabIndex = 105;
            this.label1.Text = "Click \'Get Photos\' to retreive your photos from memory card or CD";
            // 
            // getPhotosQuickButton
            // 
            this.getPhotosQuickButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.getPhotosQuickButton.BackColor = System.Drawing.Color.Transparent;
            this.getPhotosQuickButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("getPhotosQuickButton.ButtonImage")));
            this.getPhotosQuickButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("getPhotosQuickButton.ButtonImageHover")));
            this.getPhotosQuickButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getPhotosQuickButton.Image = null;
            this.getPhotosQuickButton.Location = new System.Drawing.Point(16, 112);
            this.getPhotosQuickButton.Name = "getPhotosQuickButton";
            this.getPhotosQuickButton.PadLeft = 0;
            this.getPhotosQuickButton.PadMiddle = 0;
            this.getPhotosQuickButton.PadTop = 0;
            this.getPhotosQuickButton.RepeatOnHold = false;
            this.getPhotosQuickButton.RepeatOnHoldInitialDelay = 1000;
            this.getPhotosQuickButton.RepeatOnHoldInterval = 333;
            this.getPhotosQuickButton.Size = new System.Drawing.Size(120, 32);
            this.getPhotosQuickButton.TabIndex = 104;
            this.getPhotosQuickButton.Text = "Get Photos";
            this.getPhotosQuickButton.Click += new System.EventHandler(this.OrderPanel_GetPhotosFromDevice_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(16, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(73, 27);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 176);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 32);
            this.label2.TabIndex = 105;
            this.label2.Text = "Click \'Buy Prints\' to start your order";
            // 
            // _libraryPanel
            // 
            this._libraryPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this._libraryPanel.Location = new System.Drawing.Point(1, 25);
            this._libraryPanel.Name = "_libraryPanel";
            this._libraryPanel.Size = new System.Drawing.Size(290, 361);
            this._libraryPanel.SmallImageIndex = 4;
            this._libraryPanel.SubPanels.AddRange(new SharpLibrary.WinControls.NavigationSubPanel[] {
            this.libraryPanel_SubPanel});
            this._libraryPanel.TabIndex = 1;
            this._libraryPanel.Title = "Library";
            // 
            // libraryPanel_SubPanel
            // 
            this.libraryPanel_SubPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.libraryPanel_SubPanel.Controls.Add(this._libraryTabControl);
            this.libraryPanel_SubPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.libraryPanel_SubPanel.Location = new System.Drawing.Point(0, 0);
            this.libraryPanel_SubPanel.Name = "libraryPanel_SubPanel";
            this.libraryPanel_SubPanel.ShowHeader = false;
            this.libraryPanel_SubPanel.Size = new System.Drawing.Size(290, 361);
            this.libraryPanel_SubPanel.TabIndex = 0;
            this.libraryPanel_SubPanel.Title = "libraryPanel_SubPanel";
            // 
            // _folderPanel
            // 
            this._folderPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this._folderPanel.Location = new System.Drawing.Point(1, 25);
            this._folderPanel.Name = "_folderPanel";
            this._folderPanel.Size = new System.Drawing.Size(168, 361);
            this._folderPanel.SmallImageIndex = 3;
            this._folderPanel.SubPanels.AddRange(new SharpLibrary.WinControls.NavigationSubPanel[] {
            this.folderPanel_SubPanel});
            this._folderPanel.TabIndex = 0;
            this._folderPanel.Title = "Folders";
            // 
            // folderPanel_SubPanel
            // 
            this.folderPanel_SubPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.folderPanel_SubPanel.Controls.Add(this.getPhotosButton);
            this.folderPanel_SubPanel.Controls.Add(this._folderListView);
            this.folderPanel_SubPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.folderPanel_SubPanel.DividerColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
            this.folderPanel_SubPanel.HeaderBottomBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(138)))), ((int)(((byte)(199)))));
            this.folderPanel_SubPanel.Location = new System.Drawing.Point(0, 0);
            this.folderPanel_SubPanel.Name = "folderPanel_SubPanel";
            this.folderPanel_SubPanel.ShowHeader = false;
            this.folderPanel_SubPanel.Size = new System.Drawing.Size(168, 361);
            this.folderPanel_SubPanel.TabIndex = 0;
            this.folderPanel_SubPanel.Title = "folderPanel_SubPanel";
            // 
            // webPanel
            // 
            this.webPanel.Location = new System.Drawing.Point(1, 25);
            this.webPanel.Name = "webPanel";
            this.webPanel.Size = new System.Drawing.Size(168, 361);
            this.webPanel.SmallImageIndex = 0;
            this.webPanel.SubPanels.AddRange(new SharpLibrary.WinControls.NavigationSubPanel[] {
            this.webPanel_SubPanel});
            this.webPanel.TabIndex = 2;
            this.webPanel.Title = "Web";
            // 
            // webPanel_SubPanel
            // 
            this.webPanel_SubPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.webPanel_SubPanel.Controls.Add(this.webEditButton);
            this.webPanel_SubPanel.Controls.Add(this.webRemoveButton);
            this.webPanel_SubPanel.Controls.Add(this.webAddButton);
            this.webPanel_SubPanel.Controls.Add(this._webTreeView);
            this.webPanel_SubPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.webPanel_SubPanel.Location = new System.Drawing.Point(0, 0);
            this.webPanel_SubPanel.Name = "webPanel_SubPanel";
            this.webPanel_SubPanel.ShowHeader = false;
            this.webPanel_SubPanel.Size = new System.Drawing.Size(168, 361);
            this.webPanel_SubPanel.TabIndex = 0;
            this.webPanel_SubPanel.Title = "webPanel_SubPanel";
            // 
            // webEditButton
            // 
            this.webEditButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.webEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.webEditButton.BackColor = System.Drawing.Color.Transparent;
            this.webEditButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("webEditButton.ButtonImage")));
            this.webEditButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("webEditButton.ButtonImageHover")));
            this.webEditButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webEditButton.Image = ((System.Drawing.Image)(resources.GetObject("webEditButton.Image")));
            this.webEditButton.Location = new System.Drawing.Point(86, 320);
            this.webEditButton.Name = "webEditButton";
            this.webEditButton.PadLeft = 0;
            this.webEditButton.PadMiddle = 0;
            this.webEditButton.PadTop = 0;
            this.webEditButton.RepeatOnHold = false;
            this.webEditButton.RepeatOnHoldInitialDelay = 1000;
            this.webEditButton.RepeatOnHoldInterval = 333;
            this.webEditButton.Size = new System.Drawing.Size(36, 34);
            this.webEditButton.Tooltip = "Edit Web Album";
            this.webEditButton.TabIndex = 37;
            this.webEditButton.Click += new System.EventHandler(this.webEditButton_Click);
            // 
            // webRemoveButton
            // 
            this.webRemoveButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.webRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.webRemoveButton.BackColor = System.Drawing.Color.Transparent;
            this.webRemoveButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("webRemoveButton.ButtonImage")));
            this.webRemoveButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("webRemoveButton.ButtonImageHover")));
            this.webRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("webRemoveButton.Image")));
            this.webRemoveButton.Location = new System.Drawing.Point(45, 320);
            this.webRemoveButton.Name = "webRemoveButton";
            this.webRemoveButton.PadLeft = 0;
            this.webRemoveButton.PadMiddle = 0;
            this.webRemoveButton.PadTop = 0;
            this.webRemoveButton.RepeatOnHold = false;
            this.webRemoveButton.RepeatOnHoldInitialDelay = 1000;
            this.webRemoveButton.RepeatOnHoldInterval = 333;
            this.webRemoveButton.Size = new System.Drawing.Size(36, 34);
            this.webRemoveButton.Tooltip = "Remove Web Album";
            this.webRemoveButton.TabIndex = 35;
            this.webRemoveButton.Click += new System.EventHandler(this.webRemoveButton_Click);
            // 
            // webAddButton
            // 
            this.webAddButton.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.webAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.webAddButton.BackColor = System.Drawing.Color.Transparent;
            this.webAddButton.ButtonImage = ((System.Drawing.Image)(resources.GetObject("webAddButton.ButtonImage")));
            this.webAddButton.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("webAddButton.ButtonImageHover")));
            this.webAddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webAddButton.Image = ((System.Drawing.Image)(resources.GetObject("webAddButton.Image")));
            this.webAddButton.Location = new System.Drawing.Point(4, 320);
            this.webAddButton.Name = "webAddButton";
            this.webAddButton.PadLeft = 0;
            this.webAddButton.PadMiddle = 0;
            this.webAddButton.PadTop = 0;
            this.webAddButton.RepeatOnHold = false;
            this.webAddButton.RepeatOnHoldInitialDelay = 1000;
            this.webAddButton.RepeatOnHoldInterval = 333;
            this.webAddButton.Size = new System.Drawing.Size(36, 34);
            this.webAddButton.TabIndex = 34;
            this.webAddButton.Tooltip = "Add Web Album";
            this.webAddButton.Click += new System.EventHandler(this.webAddButton_Click);
            // 
            // _webTreeView
            // 
            this._webTreeView.AllowDrop = true;
            this._webTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._webTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._webTreeView.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._webTreeView.HideSelection = false;
            this._webTreeView.ImageIndex = 2;
            this._webTreeView.ItemHeight = 26;
            this._webTreeView.Location = new System.Drawing.Point(6, 8);
            this._webTreeView.Name = "_webTreeView";
            this._webTreeView.Size = new System.Drawing.Size(156, 306);
            this._webTreeView.TabIndex = 36;
            this._webTreeView.UseCustomDoubleBuffering = false;
            this._webTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.webTreeView_AfterSelect);
            this._webTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this._webTreeView_MouseUp);
            // 
            // _libraryTabControl
            // 
            this._libraryTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._libraryTabControl.Controls.Add(this.categoryTabPage);
            this._libraryTabControl.Controls.Add(this.collectionTabPage);
            this._libraryTabControl.FlatStyleSelectedTabBorderColor = System.Drawing.SystemColors.Highlight;
            this._libraryTabControl.Location = new System.Drawing.Point(0, 0);
            this._libraryTabControl.Name = "_libraryTabControl";
            this._libraryTabControl.ShowFixedWidthTooltip = true;
            this._libraryTabControl.Size = new System.Drawing.Size(290, 362);
            this._libraryTabControl.TabIndex = 4;
            this._libraryTabControl.TabPages.AddRange(new SharpLibrary.WinControls.TabPageEx[] {
            this.categoryTabPage,
            this.collectionTabPage});
            this._libraryTabControl.TabsAreaBackColor = System.Drawing.Color.LightSteelBlue;
            this._libraryTabControl.TabsFitting = SharpLibrary.WinControls.TabsFitting.Normal;
            this._libraryTabControl.TabsLocation = SharpLibrary.WinControls.TabsLocation.Top;
            this._libraryTabControl.TabsStyle = SharpLibrary.WinControls.TabsStyle.Don2;
            this._libraryTabControl.Text = "_libraryTabControl";
            // 
            // categoryTabPage
            // 
            this.categoryTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryTabPage.Controls.Add(this.categoryPanelGetPhotos);
            this.categoryTabPage.Controls.Add(this.categoryPanelSearch);
            this.categoryTabPage.Controls.Add(this._categoryTreeView);
            this.categoryTabPage.Controls.Add(this.editCategory);
            this.categoryTabPage.Controls.Add(this.removeCategory);
            this.categoryTabPage.Controls.Add(this.addCategory);
            this.categoryTabPage.Location = new System.Drawing.Point(0, 25);
            this.categoryTabPage.Name = "categoryTabPage";
            this.categoryTabPage.Size = new System.Drawing.Size(246, 337);
            this.categoryTabPage.TabIndex = 0;
            this.categoryTabPage.Title = "Categories";
            // 
            // categoryPanelGetPhotos
            // 
            this.categoryPanelGetPhotos.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.categoryPanelGetPhotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.categoryPanelGetPhotos.BackColor = System.Drawing.Color.Transparent;
            this.categoryPanelGetPhotos.ButtonImage = ((System.Drawing.Image)(resources.GetObject("categoryPanelGetPhotos.ButtonImage")));
            this.categoryPanelGetPhotos.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("categoryPanelGetPhotos.ButtonImageHover")));
            this.categoryPanelGetPhotos.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryPanelGetPhotos.Image = null;
            this.categoryPanelGetPhotos.Location = new System.Drawing.Point(3, 301);
            this.categoryPanelGetPhotos.Name = "categoryPanelGetPhotos";
            this.categoryPanelGetPhotos.PadLeft = 0;
            this.categoryPanelGetPhotos.PadMiddle = 0;
            this.categoryPanelGetPhotos.PadTop = 0;
            this.categoryPanelGetPhotos.RepeatOnHold = false;
            this.categoryPanelGetPhotos.RepeatOnHoldInitialDelay = 1000;
            this.categoryPanelGetPhotos.RepeatOnHoldInterval = 333;
            this.categoryPanelGetPhotos.Size = new System.Drawing.Size(100, 30);
            this.categoryPanelGetPhotos.TabIndex = 107;
            this.categoryPanelGetPhotos.Text = " Get Photos";
            this.categoryPanelGetPhotos.Click += new System.EventHandler(this.CategoryPanel_GetPhotos_Click);
            // 
            // categoryPanelSearch
            // 
            this.categoryPanelSearch.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.categoryPanelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.categoryPanelSearch.BackColor = System.Drawing.Color.Transparent;
            this.categoryPanelSearch.ButtonImage = ((System.Drawing.Image)(resources.GetObject("categoryPanelSearch.ButtonImage")));
            this.categoryPanelSearch.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("categoryPanelSearch.ButtonImageHover")));
            this.categoryPanelSearch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoryPanelSearch.Image = null;
            this.categoryPanelSearch.Location = new System.Drawing.Point(3, 301);
            this.categoryPanelSearch.Name = "categoryPanelSearch";
            this.categoryPanelSearch.PadLeft = 0;
            this.categoryPanelSearch.PadMiddle = 0;
            this.categoryPanelSearch.PadTop = 0;
            this.categoryPanelSearch.RepeatOnHold = false;
            this.categoryPanelSearch.RepeatOnHoldInitialDelay = 1000;
            this.categoryPanelSearch.RepeatOnHoldInterval = 333;
            this.categoryPanelSearch.Size = new System.Drawing.Size(130, 30);
            this.categoryPanelSearch.TabIndex = 106;
            this.categoryPanelSearch.Text = " Apply Category";
            this.categoryPanelSearch.Click += new System.EventHandler(this.categoryPanelAssignCategory_Click);
            // 
            // _categoryTreeView
            // 
            this._categoryTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._categoryTreeView.AllowDrop = true;
            this._categoryTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._categoryTreeView.CheckBoxes = true;
            this._categoryTreeView.Font = new System.Drawing.Font("Arial", 10F);
            this._categoryTreeView.ItemHeight = 32;
            this._categoryTreeView.Location = new System.Drawing.Point(0, 0);
            this._categoryTreeView.Name = "_categoryTreeView";
            this._categoryTreeView.ShowLines = false;
            this._categoryTreeView.ShowPlusMinus = false;
            this._categoryTreeView.ShowRootLines = false;
            this._categoryTreeView.Size = new System.Drawing.Size(246, 256);
            this._categoryTreeView.TabIndex = 0;
            this._categoryTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.categoryTreeView_AfterCheck);
            this._categoryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.categoryTreeView_AfterSelect);
            this._categoryTreeView.Click += new System.EventHandler(this.categoryTreeView_Click);
            this._categoryTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.categoryTreeView_DragDrop);
            this._categoryTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.categoryTreeView_DragOver);
            this._categoryTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.categoryTreeView_ItemDrag);
            this._categoryTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.categoryTreeView_MouseDown);
            this._categoryTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.categoryTreeView_MouseUp);
            // 
            // editCategory
            // 
            this.editCategory.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.editCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editCategory.BackColor = System.Drawing.Color.Transparent;
            this.editCategory.ButtonImage = ((System.Drawing.Image)(resources.GetObject("editCategory.ButtonImage")));
            this.editCategory.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("editCategory.ButtonImageHover")));
            this.editCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editCategory.Image = ((System.Drawing.Image)(resources.GetObject("editCategory.Image")));
            this.editCategory.Location = new System.Drawing.Point(65, 260);
            this.editCategory.Name = "editCategory";
            this.editCategory.PadLeft = 0;
            this.editCategory.PadMiddle = 0;
            this.editCategory.PadTop = 0;
            this.editCategory.RepeatOnHold = false;
            this.editCategory.RepeatOnHoldInitialDelay = 1000;
            this.editCategory.RepeatOnHoldInterval = 500;
            this.editCategory.Size = new System.Drawing.Size(28, 28);
            this.editCategory.Tooltip = "Edit Category";
            this.editCategory.TabIndex = 45;
            this.editCategory.Click += new System.EventHandler(this.editCategory_Click);
            // 
            // removeCategory
            // 
            this.removeCategory.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.removeCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeCategory.BackColor = System.Drawing.Color.Transparent;
            this.removeCategory.ButtonImage = ((System.Drawing.Image)(resources.GetObject("removeCategory.ButtonImage")));
            this.removeCategory.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("removeCategory.ButtonImageHover")));
            this.removeCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeCategory.Image = ((System.Drawing.Image)(resources.GetObject("removeCategory.Image")));
            this.removeCategory.Location = new System.Drawing.Point(34, 260);
            this.removeCategory.Name = "removeCategory";
            this.removeCategory.PadLeft = 0;
            this.removeCategory.PadMiddle = 0;
            this.removeCategory.PadTop = 0;
            this.removeCategory.RepeatOnHold = false;
            this.removeCategory.RepeatOnHoldInitialDelay = 1000;
            this.removeCategory.RepeatOnHoldInterval = 500;
            this.removeCategory.Size = new System.Drawing.Size(28, 28);
            this.removeCategory.Tooltip = "Remove Category";
            this.removeCategory.TabIndex = 45;
            this.removeCategory.Click += new System.EventHandler(this.removeCategory_Click);
            // 
            // addCategory
            // 
            this.addCategory.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.addCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addCategory.BackColor = System.Drawing.Color.Transparent;
            this.addCategory.ButtonImage = ((System.Drawing.Image)(resources.GetObject("addCategory.ButtonImage")));
            this.addCategory.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("addCategory.ButtonImageHover")));
            this.addCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addCategory.Image = ((System.Drawing.Image)(resources.GetObject("addCategory.Image")));
            this.addCategory.Location = new System.Drawing.Point(3, 260);
            this.addCategory.Name = "addCategory";
            this.addCategory.PadLeft = 0;
            this.addCategory.PadMiddle = 0;
            this.addCategory.PadTop = 0;
            this.addCategory.RepeatOnHold = false;
            this.addCategory.RepeatOnHoldInitialDelay = 1000;
            this.addCategory.RepeatOnHoldInterval = 500;
            this.addCategory.Size = new System.Drawing.Size(28, 28);
            this.addCategory.Tooltip = "Add Category";
            this.addCategory.TabIndex = 45;
            this.addCategory.Click += new System.EventHandler(this.addCategory_Click);
            // 
            // collectionTabPage
            // 
            this.collectionTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collectionTabPage.Controls.Add(this.transparentButton11);
            this.collectionTabPage.Controls.Add(this.transparentButton12);
            this.collectionTabPage.Controls.Add(this.editCollection);
            this.collectionTabPage.Controls.Add(this.removeCollection);
            this.collectionTabPage.Controls.Add(this.addCollection);
            this.collectionTabPage.Controls.Add(this._collectionTreeView);
            this.collectionTabPage.Location = new System.Drawing.Point(0, 25);
            this.collectionTabPage.Name = "collectionTabPage";
            this.collectionTabPage.Size = new System.Drawing.Size(246, 337);
            this.collectionTabPage.TabIndex = 1;
            this.collectionTabPage.Title = "Collections";
            this.collectionTabPage.Visible = false;
            // 
            // transparentButton11
            // 
            this.transparentButton11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.transparentButton11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.transparentButton11.BackColor = System.Drawing.Color.Transparent;
            this.transparentButton11.ButtonImage = ((System.Drawing.Image)(resources.GetObject("transparentButton11.ButtonImage")));
            this.transparentButton11.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("transparentButton11.ButtonImageHover")));
            this.transparentButton11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentButton11.Image = null;
            this.transparentButton11.Location = new System.Drawing.Point(110, 259);
            this.transparentButton11.Name = "transparentButton11";
            this.transparentButton11.PadLeft = 0;
            this.transparentButton11.PadMiddle = 0;
            this.transparentButton11.PadTop = 0;
            this.transparentButton11.RepeatOnHold = false;
            this.transparentButton11.RepeatOnHoldInitialDelay = 1000;
            this.transparentButton11.RepeatOnHoldInterval = 333;
            this.transparentButton11.Size = new System.Drawing.Size(80, 30);
            this.transparentButton11.TabIndex = 109;
            this.transparentButton11.Text = "Get Photos";
            // 
            // transparentButton12
            // 
            this.transparentButton12.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.transparentButton12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.transparentButton12.BackColor = System.Drawing.Color.Transparent;
            this.transparentButton12.ButtonImage = ((System.Drawing.Image)(resources.GetObject("transparentButton12.ButtonImage")));
            this.transparentButton12.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("transparentButton12.ButtonImageHover")));
            this.transparentButton12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transparentButton12.Image = null;
            this.transparentButton12.Location = new System.Drawing.Point(5, 301);
            this.transparentButton12.Name = "transparentButton12";
            this.transparentButton12.PadLeft = 0;
            this.transparentButton12.PadMiddle = 0;
            this.transparentButton12.PadTop = 0;
            this.transparentButton12.RepeatOnHold = false;
            this.transparentButton12.RepeatOnHoldInitialDelay = 1000;
            this.transparentButton12.RepeatOnHoldInterval = 333;
            this.transparentButton12.Size = new System.Drawing.Size(80, 30);
            this.transparentButton12.TabIndex = 108;
            this.transparentButton12.Text = "Button";
            // 
            // editCollection
            // 
            this.editCollection.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.editCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editCollection.BackColor = System.Drawing.Color.Transparent;
            this.editCollection.ButtonImage = ((System.Drawing.Image)(resources.GetObject("editCollection.ButtonImage")));
            this.editCollection.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("editCollection.ButtonImageHover")));
            this.editCollection.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editCollection.Image = ((System.Drawing.Image)(resources.GetObject("editCollection.Image")));
            this.editCollection.Location = new System.Drawing.Point(71, 260);
            this.editCollection.Name = "editCollection";
            this.editCollection.PadLeft = 0;
            this.editCollection.PadMiddle = 0;
            this.editCollection.PadTop = 0;
            this.editCollection.RepeatOnHold = false;
            this.editCollection.RepeatOnHoldInitialDelay = 1000;
            this.editCollection.RepeatOnHoldInterval = 500;
            this.editCollection.Size = new System.Drawing.Size(28, 28);
            this.editCollection.TabIndex = 48;
            // 
            // removeCollection
            // 
            this.removeCollection.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.removeCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeCollection.BackColor = System.Drawing.Color.Transparent;
            this.removeCollection.ButtonImage = ((System.Drawing.Image)(resources.GetObject("removeCollection.ButtonImage")));
            this.removeCollection.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("removeCollection.ButtonImageHover")));
            this.removeCollection.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeCollection.Image = ((System.Drawing.Image)(resources.GetObject("removeCollection.Image")));
            this.removeCollection.Location = new System.Drawing.Point(37, 260);
            this.removeCollection.Name = "removeCollection";
            this.removeCollection.PadLeft = 0;
            this.removeCollection.PadMiddle = 0;
            this.removeCollection.PadTop = 0;
            this.removeCollection.RepeatOnHold = false;
            this.removeCollection.RepeatOnHoldInitialDelay = 1000;
            this.removeCollection.RepeatOnHoldInterval = 500;
            this.removeCollection.Size = new System.Drawing.Size(28, 28);
            this.removeCollection.TabIndex = 47;
            // 
            // addCollection
            // 
            this.addCollection.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.addCollection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addCollection.BackColor = System.Drawing.Color.Transparent;
            this.addCollection.ButtonImage = ((System.Drawing.Image)(resources.GetObject("addCollection.ButtonImage")));
            this.addCollection.ButtonImageHover = ((System.Drawing.Image)(resources.GetObject("addCollection.ButtonImageHover")));
            this.addCollection.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addCollection.Image = ((System.Drawing.Image)(resources.GetObject("addCollection.Image")));
            this.addCollection.Location = new System.Drawing.Point(3, 260);
            this.addCollection.Name = "addCollection";
            this.addCollection.PadLeft = 0;
            this.addCollection.PadMiddle = 0;
            this.addCollection.PadTop = 0;
            this.addCollection.RepeatOnHold = false;
            this.addCollection.RepeatOnHoldInitialDelay = 1000;
            this.addCollection.RepeatOnHoldInterval = 500;
            this.addCollection.Size = new System.Drawing.Size(28, 28);
            this.addCollection.TabIndex = 46;
            // 
            // _collectionTreeView
            // 
            this._collectionTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._collectionTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._collectionTreeView.CheckBoxes = true;
            this._collectionTreeView.Font = new System.Drawing.Font("Arial", 10F);
            this._collectionTreeView.ItemHeight = 32;
            this._collectionTreeView.Location = new System.Drawing.Point(0, 0);
            this._collectionTreeView.Name = "_collectionTreeView";
            this._collectionTreeView.ShowLines = false;
            this._collectionTreeView.ShowPlusMinus = false;
            this._collectionTreeView.ShowRootLines = false;
            this._collectionTreeView.Size = new System.Drawing.Size(246, 256);
            this._collectionTreeView.TabIndex = 1;
            // 
            // NavigationControl
            // 
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this._navigationBar);
            this.Name = "LibraryPanel";
            this.Size = new System.Drawing.Size(292, 554);
            ((System.ComponentModel.ISupportInitialize)(this._navigationBar)).EndInit();
            this._navigationBar.ResumeLayout(false);
            this.orderPanel.ResumeLayout(false);
            this.orderPanel_SubPanel.ResumeLayout(false);
            this._libraryPanel.ResumeLayout(false);
            this.libraryPanel_SubPanel.ResumeLayout(false);
            this._folderPanel.ResumeLayout(false);
            this.folderPanel_SubPanel.ResumeLayout(false);
            this.webPanel.ResumeLayout(false);
            this.webPanel_SubPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._libraryTabControl)).EndInit();
            this._libraryTabControl.ResumeLayout(false);
            this.categoryTabPage.ResumeLayout(false);
            this.collectionTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs the device import dialog, then puts the imported folders into the archive and tags
        /// their photos with a new date-named category under ImportedFolders.
        /// </summary>
        public void ImageTransfer(PhotoDeviceType photoDeviceTypes)
        {
            // When direct ordering is on, the transfer is not started at all unless the order
            // server answers OK.
            if ((bool)Config.GetValue("Direct Order Enabled"))
            {
                // The connection test runs only when direct ordering is configured. Any status
                // other than Ready cancels the import silently.
                ServerStatus status = DirectOrder.TestConnection();
                if (status != ServerStatus.Ready)
                {
                    return;
                }
            }

            ImageTransfer imageTransfer = new ImageTransfer(App.Data.MainForm,photoDeviceTypes);

            // Modal, so the code below runs only after the dialog closes.
            imageTransfer.ShowDialog();

            if (imageTransfer.DialogResult == DialogResult.OK)
            {
                // If a new category was created, we need to select and check it


                // Create a new category and assign it the date

                CategoryInfo newCategoryInfo = new CategoryInfo();
                CategoryInfo rootFolderCategory = PhotoArchive.Categories.Find((int)CategoryInfo.KnownCategory.ImportedFolders);
                if (rootFolderCategory != null)
                {
                    // The date-named import category is made unique by incrementing its name until
                    // no existing category has that name.
                    newCategoryInfo.Name = DateTime.Now.ToShortDateString();
                    // Find by name checks the whole store, so a clash with a category anywhere
                    // counts. Each loop applies one more increment to the name.
                    while (PhotoArchive.Categories.Find(newCategoryInfo.Name) != null)
                    {
                        newCategoryInfo.Name = DefaultFile.GetIncrementedName(newCategoryInfo.Name);
                    }
                    newCategoryInfo.Description = "Items imported on " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                    newCategoryInfo.DateCreated = DateTime.Now;
                    newCategoryInfo.IconPath = "folder.png";

                    // Add raises CategoryAdded, which creates and checks the node and saves. The
                    // explicit Save here saves again.
                    PhotoArchive.Categories.Add(rootFolderCategory, newCategoryInfo);
                    PhotoArchive.Categories.Save();
                }



                // If we transferred images from camera, copy them to the correct archives;
                // we know which ones we transffered to, so select those images, then query and move the selected to the top

                PhotoFolder photoFolder = null;

                // The first target folder is remembered and later selected in the folder list.
                // Every folder gets the same categories.
                for (int i = 0; i < imageTransfer.TargetFolders.Count; i++)
                {
                    string photoDirectory = imageTransfer.TargetFolders[i].Path;

                    PhotoFolder archivePhotoFolder = PhotoArchive.FindFolder(photoDirectory);
                    if (archivePhotoFolder == null)
                    {
                        // Add a new archive
                        archivePhotoFolder = new PhotoFolder(photoDirectory);
                        // AddFolder raises FolderAdded, which adds the folder's list item that the
                        // selection code below relies on.
                        PhotoArchive.AddFolder(archivePhotoFolder);
                    }
                    else if (i == 0)
                    {
                        // We should always sync the first one to ensure it's up to date.
                        archivePhotoFolder.Sync(archivePhotoFolder.Directory,false);
                    }

                    if (i == 0)
                    {
                        photoFolder = archivePhotoFolder;
                    }

                    // Always add the selected category to all imported photos
                    archivePhotoFolder.AddCategory(imageTransfer.SelectedCategory);

                    if(rootFolderCategory != null)
                    {
                        // Add the "import" category if it was created
                        archivePhotoFolder.AddCategory(newCategoryInfo);
                    }

                    // Finally, select that category that we created
                    SelectCategory(newCategoryInfo.Id);
                }

                if (photoFolder != null)
                {
                    // This assumes the first folder already has an item in the list; GetFolderItem
                    // returning null would throw here.
                    int index = this.GetFolderItem(photoFolder).Index;
                    FolderListView.EnsureVisible(index);
                    FolderListView.Items[index].Selected = true;
                }
                // The date range is invalidated before the final refresh, so the refresh sees the
                // new photos' dates.
                PhotoArchive.InvalidateDateRange();
                this.UpdateLibraryView();

            }
        }



        /// <summary>
        /// Linear search comparing Tags by reference. Returns null when the folder has no item.
        /// </summary>
        private ListViewItem GetFolderItem(PhotoFolder photoFolder)
        {
            foreach (ListViewItem item in FolderListView.Items)
            {
                if (item.Tag == photoFolder)
                {
                    return item;
                }
            }
            return null;
        }

        private void OrderPanel_StartOrder_Click(object sender, System.EventArgs e)
        {
            App.Data.MainForm.StartNewOrderWizard();
        }

        /// <summary>
        /// After the import dialog closes, whatever its result, the thumb browser selects its first
        /// photo.
        /// </summary>
        private void OrderPanel_GetPhotosFromDevice_Click(object sender, System.EventArgs e)
        {
            this.ImageTransfer(PhotoDeviceType.Camera | PhotoDeviceType.CameraMedia | PhotoDeviceType.Fixed | PhotoDeviceType.Removeable);

            _thumbBrowser.SetSingleSelectedPhoto(_thumbBrowser.GetSpecialPositionPhoto(SelectedThumbPosition.First, true));
        }

        #region Source Folder Panel

        /// <summary>
        /// The setter only replaces the field. Handlers wired to the old list stay on it.
        /// </summary>
        public ListView FolderListView
        {
            get
            {
                return _folderListView;
            }
            set
            {
                _folderListView = value;
            }
        }


        /// <summary>
        /// Delete removes the selected folder, after the same confirmation dialog the context menu
        /// uses. With no selection nothing happens.
        /// </summary>
        private void folderListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemovePhotoFolder(this.SelectedFolder);
            }
        }

        private void folderListView_Resize(object sender, EventArgs e)
        {
			// Prevents reentrant resizing
			if(_folderResizeEntered)
			{
				return;
			}
			_folderResizeEntered = true;
	
			// The column test matters because ListView.Clear in LoadFolderListView and
			// ResetPhotoData also removes the column.
			if (_folderListView.Columns.Count > 0)
			{
				// A width of -2 sizes the only column to fill the list. Setting it can raise
				// Resize again, which is why the reentry guard is needed.
				_folderListView.Columns[0].Width = -2;
			}
			_folderResizeEntered = false;
        }


        /// <summary>
        /// Finds the item by its Tag reference. If several match, the last one found is removed,
        /// and only that one.
        /// </summary>
        private void PhotoArchive_FolderRemoved(PhotoFolder photoFolderRemoved)
        {
            ListViewItem searchItem = null;
            foreach (ListViewItem item in _folderListView.Items)
            {
                PhotoFolder itemPhotoFolder = (PhotoFolder)item.Tag;
                if (photoFolderRemoved == itemPhotoFolder)
                {
                    searchItem = item;
                }
            }

            if (searchItem != null)
            {
                _folderListView.Items.Remove(searchItem);
            }


        }


        /// <summary>
        /// The list sorts ascending, so the new item lands in name order. This builds the item the
        /// same way as LoadFolderListView, and the two should stay in step.
        /// </summary>
        private void PhotoArchive_FolderAdded(PhotoFolder photoFolder)
        {
            ListViewItem item = new ListViewItem();
            item.Text = photoFolder.Name;
            item.ImageIndex = 0;        // 0 is a folder
            item.Tag = photoFolder;
            item.ToolTipText = photoFolder.Directory;

            _folderListView.Items.Add(item);
        }


        /// <summary>
        /// Rebuilds the whole folder list from the archive. A null folder set leaves the list
        /// empty.
        /// </summary>
        public void LoadFolderListView()
        {
            if (PhotoArchive.Folders == null)
            {
                _folderListView.Clear();
                return;
            }


            // Sorting is turned off while the list is filled so items are not re-sorted on every
            // add, and turned back on at the end, which sorts once.
            _folderListView.Sorting = System.Windows.Forms.SortOrder.None;

            _folderListView.BeginUpdate();
            // Clear also drops the column. The list shows items in List view without it.
            _folderListView.Clear();

            foreach (DictionaryEntry pair in PhotoArchive.Folders)
            {
                PhotoFolder photoFolder = (PhotoFolder)pair.Value;

                ListViewItem item = new ListViewItem();
                item.Text = photoFolder.Name;
                item.ImageIndex = 0;        // 0 is a folder
                item.Tag = photoFolder;
                item.ToolTipText = photoFolder.Directory;

                _folderListView.Items.Add(item);
            }

            _folderListView.EndUpdate();
            _folderListView.Sorting = System.Windows.Forms.SortOrder.Ascending;

        }

        /// <summary>
        /// Same popup as the category panel's button. Example: the button at (5, 319) with height
        /// 30 gives (20, 374).
        /// </summary>
        private void FolderPanel_GetPhotos_Click(object sender, System.EventArgs e)
        {
            PopupMenu popupMenu = CreateGetPhotosPopupMenu();

            Point location = new Point(this.getPhotosButton.Left + 15, this.getPhotosButton.Top + this.getPhotosButton.Height + 25);
            popupMenu.Show(App.Data.MainForm, location);

        }

        public void UserRenameFolder()
        {
            BusyForm busyForm = null;
            try
            {
                // Acts on the selected folder. With no selection it returns before switching
                // panels.
                PhotoFolder photoFolder = this.SelectedFolder;
                if (photoFolder == null)
                {
                    return;
                }

                // Make sure we are on the correct panel
                ActiveGroup = FolderPanelIndex;

                RenameFolder renameFolder = new RenameFolder(photoFolder.Directory);

                renameFolder.ShowDialog(this);
                if (renameFolder.DialogResult == DialogResult.OK)
                {

                    busyForm = new BusyForm("Renaming folder");
                    busyForm.Show();
                    Application.DoEvents();

                    // The archive moves the folder to the new path. The list is then rebuilt from
                    // the archive, which also clears the selection.
                    PhotoArchive.RelocatePhotoFolder(photoFolder, renameFolder.NewPathSelected);
                    _folderListView.Clear();
                    this.LoadFolderListView();
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
                MessageBox.Show(this, "Cannot rename folder - " + e.Message, System.Windows.Forms.Application.ProductName);
            }
            finally
            {
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        /// <summary>
        /// Returns at once for null. Otherwise it switches to the folder panel before asking for
        /// confirmation.
        /// </summary>
        public void RemovePhotoFolder(PhotoFolder photoFolder)
        {
            if (photoFolder == null)
            {
                return;
            }

            // Make sure we are on the correct panel
            ActiveGroup = FolderPanelIndex;

            BusyForm busyForm = null;
            try
            {
                FolderRemove folderRemove = new FolderRemove();
                DialogResult result0 = folderRemove.ShowDialog(this);
                if (result0 == DialogResult.OK)
                {
                    // The list item is removed directly. The archive's FolderRemoved handler then
                    // finds no item left to remove.
                    FolderListView.Items.Remove(this.GetFolderItem(photoFolder));
                    PhotoArchive.RemoveFolder(photoFolder);
                    _statusBar.Text = System.Windows.Forms.Application.ProductName;

                    // The folder is removed from the list and the archive first. The disk files
                    // are deleted only when the user did not pick the remove-from-app-only option.
                    if (!folderRemove.RemoveFromPFOnly)
                    {
                        busyForm = new BusyForm("Moving folder to recycle bin");
                        busyForm.Show();
                        System.Windows.Forms.Application.DoEvents();

                        // This path assumes Directory ends with a separator, so the wildcard
                        // matches the files inside the folder.
                        string path = photoFolder.Directory + "*.*";

                        IOUtil.ShellFileDelete(path);

                        // Directory.Delete without the recursive flag throws when the folder is
                        // not empty. The catch logs it after the archive has already dropped the
                        // folder.
                        Directory.Delete(photoFolder.Directory);
                    }
                    PhotoArchive.InvalidateDateRange();

                    // Null out the thumb browser in case we deleted it

                    _thumbBrowser.Photos = null;
                }
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            finally
            {
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        private void folderListContextMenu_Rename_Click(object sender, EventArgs e)
        {
            UserRenameFolder();
        }

        public void UserAddPhotos()
        {
            BusyForm busyForm = null;
            int photoCount = 0;
            int itemCount = 0;

            try
            {

                // CheckedFolderPhotoCount is read only when the dialog returns OK, thanks to
                // short-circuit evaluation.
                ImportFolder importFolder = new ImportFolder();
                // Returns early when the dialog is cancelled or the chosen folders contain no
                // photos, which also prevents division-free empty imports.
                if (importFolder.ShowDialog(this) != DialogResult.OK || (photoCount = importFolder.CheckedFolderPhotoCount) == 0)
                {
                    return;
                }

                ActiveGroup = LibraryPanelIndex;

                // Turn off saving of the categories that are created
                _categoryUpdateDisabled = true;

                List<PhotoFolder> checkedFolders = importFolder.CheckedFolders;


                busyForm = new BusyForm("Importing " + photoCount + " items to the library");
                busyForm.Show();
                Application.DoEvents();


                CategoryInfo selectedCategory = importFolder.SelectedCategory;
                CategoryInfo selectedCategoryToUse = null;
                // Each checked folder either joins the archive or, if its directory is already
                // there, has the category added to the archive's existing folder object.
                foreach (PhotoFolder photoFolder in checkedFolders)
                {

                    // Id -1 means each folder gets its own category under ImportedFolders, named
                    // after the folder. An existing category with that name is reused.
                    if (selectedCategory.Id == -1)
                    {
                        CategoryInfo parent = PhotoArchive.Categories.Find((int)CategoryInfo.KnownCategory.ImportedFolders);

                        // An existing child category with the folder's name is reused, so
                        // importing the same folder twice does not make a duplicate category.
                        CategoryInfo child = PhotoArchive.Categories.Find(parent,photoFolder.Name);

                        if (child == null)
                        {
                            selectedCategoryToUse = new CategoryInfo();
                            selectedCategoryToUse.Name = photoFolder.Name;
                            selectedCategoryToUse.Description = "Items imported on " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                            selectedCategoryToUse.DateCreated = DateTime.Now;
                            selectedCategoryToUse.IconPath = "folder.png";

                            // CategoryAdded runs for this but skips its save, because
                            // _categoryUpdateDisabled is set.
                            PhotoArchive.Categories.Add(parent,selectedCategoryToUse);
                        }
                        else
                        {
                            selectedCategoryToUse = child;
                        }
                    }
                    else
                    {
                        selectedCategoryToUse = selectedCategory;
                    }


                    // The lookup is by directory, so a folder object from the dialog is matched to
                    // the archive's own instance.
                    PhotoFolder sourcePhotoFolder = PhotoArchive.FindFolder(photoFolder.Directory);
                    if (sourcePhotoFolder == null)
                    {
                        PhotoArchive.AddFolder(photoFolder);
                        photoFolder.AddCategory(selectedCategoryToUse);
                    }
                    else
                    {
                        // Assign category to folder
                        sourcePhotoFolder.AddCategory(selectedCategoryToUse);
                    }

                    // Example: three folders of 10, 20 and 5 photos with a total of 35 show "10 of
                    // 35", "30 of 35" and "35 of 35".
                    if (checkedFolders.Count > 1)
                    {
                        itemCount += photoFolder.Count;
                        busyForm.Status = "Importing " + itemCount + " of " + photoCount + " items to the library";
                        Application.DoEvents();
                    }

                }

                PhotoArchive.Categories.Save();
                PhotoArchive.SaveFolders();

                // Only the last folder's category is selected. Categories are saved once here,
                // since per-add saves are disabled.
                this.SelectCategory(selectedCategoryToUse.Id);


                PhotoArchive.InvalidateDateRange();
                // Runs the library query once at the end, instead of once for each folder.
                PhotoArchive.Query();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            finally
            {
                // Save suppression is always cleared, even when the import fails.
                _categoryUpdateDisabled = false;
                if (busyForm != null)
                {
                    busyForm.Close();
                }
            }
        }

        private void folderListContextMenu_AddFolder_Click(object sender, EventArgs e)
        {
            UserAddPhotos();
        }

        /// <summary>
        /// Folder selection changes refresh the view, except while selection is being set from code
        /// or before startup has finished.
        /// </summary>
        private void folderListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this._selectEventsDisabled)
                {
                    return;
                }

                if (!App.Data.MainForm.StartupCompletePrimaryThread)
                {
                    return;
                }

                DisplaySelectedFolderContents(this._folderListView);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Acts on the folder under the cursor at the last mouse-up, which may differ from
        /// SelectedFolder.
        /// </summary>
        private void folderListContextMenu_Delete_Click(object sender, EventArgs e)
        {
            RemovePhotoFolder(this._folderClickedOn);
        }

        /// <summary>
        /// Opens the properties dialog for the folder under the cursor at the last mouse-up, and
        /// does nothing when none was recorded.
        /// </summary>
        private void folderListContextMenu_FolderProperties_Click(object sender, EventArgs e)
        {
            if (this._folderClickedOn == null)
            {
                return;
            }

            FolderProperties folderProperties = new FolderProperties(this._folderClickedOn);
            folderProperties.ShowDialog(this);
        }

        private void folderListContextMenu_RenameMultiple_Click(object sender, EventArgs e)
        {
            App.Data.MainForm.UserRenameMultipleFiles();
        }

        /// <summary>
        /// Returns null when no folder is selected, otherwise the folder's directory string as
        /// stored.
        /// </summary>
        public string SelectedPhotoFolderPath
        {
            get
            {
                PhotoFolder photoFolder = this.SelectedFolder;
                if (photoFolder == null)
                {
                    return null;
                }
                return photoFolder.Directory;
            }       
        }


        /// <summary>
        /// Syncs and queries the selected folder. The flag keeps selection changes raised during
        /// this from starting a nested call.
        /// </summary>
        private void DisplaySelectedFolderContents(System.Windows.Forms.ListView listView)
        {
            try
            {
            	// Display the contents of this folder
                if (this._changeFolderDisabled)
                {
                    return;
                }

                if (!App.Data.MainForm.StartupCompletePrimaryThread)
                {
                    // Don't try to do anything  if the app isn't fully loaded
                    return;
                }

                if (listView.SelectedItems.Count == 0)
                {
                    return;
                }

                // Set only after the early returns. The finally block clears it on every path.
                this._changeFolderDisabled = true;

                PhotoFolder photoFolder = this.SelectedFolder;

                // This may show the missing-folder dialog. It returns false only when the folder
                // is null or the user makes neither choice.
                if (!this.IsValidPhotoFolder(photoFolder))
                {
                    return;
                }

                // We need to sync the selected folder to check for new photos
                photoFolder.Sync();

                // With the folder panel active, QueryBegin builds a single directory condition
                // from SelectedFolder for this query.
                PhotoArchive.Query();
                // Throws if no ValidateUI handler is attached. The exception is caught and logged.
                _validateUI();
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            finally
            {
                this._changeFolderDisabled = false;
            }
        }



        /// <summary>
        /// Returns true for an existing folder, or for a missing one the user chose to remove or
        /// repath. It returns false only when the folder is null or the dialog is dismissed with
        /// neither choice.
        /// </summary>
        public bool IsValidPhotoFolder(PhotoFolder photoFolder)
        {
            // A folder whose directory exists passes at once. A missing one asks the user what to
            // do.
            if (photoFolder == null)
            {
                return false;
            }

            if (!System.IO.Directory.Exists(photoFolder.Directory))
            {
                MissingFolder missingFolder = new MissingFolder(photoFolder.Directory);
                missingFolder.ShowDialog(this);
                if (missingFolder.MissingFolderAction == MissingFolderAction.Remove)
                {
                    PhotoArchive.RemoveFolder(photoFolder);
                }
                else if (missingFolder.MissingFolderAction == MissingFolderAction.Reconnect)
                {
                    PhotoArchive.SetFolderDirectory(photoFolder, missingFolder.NewPath);
                    // The list is rebuilt because the folder's directory, and so its item,
                    // changed.
                    LoadFolderListView();
                }
                else
                {
                    return false;
                }
                
            }


            return true;
        }



        /// <summary>
        /// Allows user to drag and drop photos to and within folder control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void folderListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            PhotoCollection photoCollection = null;
            PhotoFolder targetPhotoFolder = null;

            // A dragged PhotoCollection is preferred over file paths when both formats are
            // present.
            bool formatFileDrop = e.Data.GetDataPresent(DataFormats.FileDrop);
            bool formatPhotoCollection = e.Data.GetDataPresent(typeof(PhotoCollection).ToString());

            // Drop coordinates are in screen space and must be turned into list coordinates before
            // GetItemAt.
            System.Drawing.Point relativePoint = _folderListView.PointToClient(new System.Drawing.Point(e.X, e.Y));
            ListViewItem relativeItem = _folderListView.GetItemAt(relativePoint.X, relativePoint.Y);


            if (relativeItem != null)
            {
                targetPhotoFolder = (PhotoFolder)relativeItem.Tag;
            }

            if (formatPhotoCollection)
            {
                // Internal drags carry the collection under its type name used as a string key.
                photoCollection = (PhotoCollection)e.Data.GetData(typeof(PhotoCollection).ToString());
            }
            else if (formatFileDrop)
            {
                // Assign the picture filenames to an array of strings.
                object[] files = (object[])e.Data.GetData(DataFormats.FileDrop);

                // FileDrop data is a string array. Array covariance lets it be read through
                // object[], and each path becomes a photo entry.
                photoCollection = new PhotoCollection();

                foreach (string filename in files)
                {
                    photoCollection.Add(filename,false,false);
                }
            }

            if (formatFileDrop || formatPhotoCollection)
            {
                if (targetPhotoFolder != null)
                {
                    this.FilesDroppedOnFolderListItem(photoCollection, targetPhotoFolder, e);
                    // The target is synced after the copies or moves, so new files show up in the
                    // archive.
                    targetPhotoFolder.Sync(targetPhotoFolder.Directory, true);

                }
                else
                {
                    // Empty-area drops read only the FileDrop data, so dropped folders become new
                    // photo folders.
                    this.FilesDroppedOnFolderListEmptyArea(e);
                }
                this.UpdateLibraryView();
            }
        }

        private void FilesDroppedOnFolderListItem(PhotoCollection sourcePhotoCollection, PhotoFolder targetPhotoFolder, System.Windows.Forms.DragEventArgs e)
        {
            if (!System.IO.Directory.Exists(targetPhotoFolder.Directory))
            {
                MessageBox.Show(this, "Error - Directory does not exist: " + targetPhotoFolder.Directory, System.Windows.Forms.Application.ProductName);
                return;
            }

            foreach (PhotoInfo photoInfo in sourcePhotoCollection)
            {
                string sourceFilename = photoInfo.FileInfo.FullName;
                // The name is appended straight onto Directory, so this works only when Directory
                // ends with a separator.
                string targetFilename = targetPhotoFolder.Directory + System.IO.Path.GetFileName(sourceFilename);
                // Existing targets need confirmation before they are overwritten.
                if (System.IO.File.Exists(targetFilename))
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("The folder you are placing the photo into already has a file called " + System.IO.Path.GetFileName(sourceFilename) + ".  Are you sure you want to overwrite this file?", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo);
                    // Answering No stops the whole drop, not just the current file.
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                // KeyState 8 means Ctrl is held, which copies. 0 means no modifier, which moves.
                // Any other mix of modifiers or buttons does nothing.
                if (e.KeyState == 8) //CTRL
                {
                    PhotoArchive.CopyPhoto(photoInfo, targetPhotoFolder);
                }
                else if (e.KeyState == 0) //no modifier key
                {
                    PhotoArchive.MovePhoto(photoInfo, targetPhotoFolder);

                }
            }
        }

        private void FilesDroppedOnFolderListEmptyArea(System.Windows.Forms.DragEventArgs e)
        {

            // Assign the folder and picture filenames to an array of strings.
            object[] filenames = (object[])e.Data.GetData(DataFormats.FileDrop);

            PhotoFolder photoFolder = null;

            bool photoFolderCreated = false;

            int folderCount = 0;
            int fileCount = 0;

            foreach (string filename in filenames)
            {

                // Check to see if we are dragging any folders.
                if (System.IO.Directory.Exists(filename))
                {
                    // Each dragged directory becomes a new photo folder, unless the archive
                    // already has it.
                    photoFolder = new PhotoFolder(filename);
                    if (PhotoArchive.ContainsPhotoFolder(photoFolder))
                    {
                        MessageBox.Show("The folder \"" + photoFolder.Directory + "\" has already been added as a photo folder.", System.Windows.Forms.Application.ProductName);
                        // One folder that was already added ends the drop; items after it are left
                        // unprocessed.
                        return;
                    }

                    // The folder list gets its item from PhotoArchive.FolderAdded.
                    PhotoArchive.AddFolder(photoFolder);

                    folderCount++;
                }
                else
                {
                    if (photoFolderCreated == false)
                    {
                        // Loose files dropped on empty space all go into one new folder, made on
                        // the first such file.
                        photoFolder = PhotoFolder.Create();
                        PhotoArchive.AddFolder(photoFolder);
                        photoFolderCreated = true;
                    }

                    // Each loose file is wrapped as a photo and copied or moved into the single
                    // created folder, following the same KeyState rule as drops on an item.
                    PhotoInfo photoInfo = new PhotoInfo(filename);
                    if (e.KeyState == 8) //CTRL
                    {
                        PhotoArchive.CopyPhoto(photoInfo, photoFolder);
                    }
                    else if (e.KeyState == 0) //no modifier key
                    {
                        PhotoArchive.MovePhoto(photoInfo, photoFolder);
                    }

                    fileCount++;
                }

            }

            if (photoFolderCreated)
            {
                // Selecting the new folder raises SelectedIndexChanged, which shows its contents.
                this.SelectedFolder = photoFolder;
            }

            if (folderCount > 0 || fileCount > 0)
            {
                // Only the last folder touched is synced, whether that was the created folder or
                // the last dragged-in directory.
                photoFolder.Sync(photoFolder.Directory,false);
                PhotoArchive.InvalidateDateRange();
            }
        }

        /// <summary>
        /// Single selection in the list means the first selected item is the only one.
        /// </summary>
        public PhotoFolder SelectedFolder
        {
            get
            {
                PhotoFolder selectedPhotoFolder = null;

                if (_folderListView.SelectedItems.Count > 0)
                {
                    ListViewItem folderInfo = (ListViewItem)_folderListView.SelectedItems[0];
                    selectedPhotoFolder = (PhotoFolder)folderInfo.Tag;
                }

                return selectedPhotoFolder;
            }
            set
            {
                if (value == null)
                {
                    _folderListView.SelectedItems.Clear();
                    return;
                }
                ListViewItem item = this.GetFolderItem(value);
                // Throws if the folder has no item in the list.
                item.Selected = true;
            }
        }

        private void folderListView_MouseDown(object sender, MouseEventArgs e)
        {
            // As in the category tree, a left press clears the current query with select events
            // muted, so ClearSelection2 leaves the selection alone.
            if (e.Button == MouseButtons.Left)
            {
                this._selectEventsDisabled = true;
                PhotoArchive.ClearQuery();
                this._selectEventsDisabled = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
            	ListViewItem item = _folderListView.GetItemAt(e.X,e.Y);
            	if (item != null)
            	{
            		// A right press selects the item under the cursor, so SelectedFolder matches
            		// the folder the context menu will act on.
            		int index = _folderListView.Items.IndexOf(item);
            		_folderListView.Items[index].Selected = true;
            	}            	
            }
        }

        private void folderListView_MouseUp(object sender, MouseEventArgs e)
        {

            // Every mouse-up over an item records it in _folderClickedOn, whichever button was
            // used.
            ListViewItem item = _folderListView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                _folderClickedOn = (PhotoFolder)item.Tag;

                if (e.Button == MouseButtons.Right)
                {
                    folderListContextMenu.Show(_folderListView, new Point(e.X, e.Y));
                }
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    folderListContextMenu_NoSelection.Show(_folderListView, new Point(e.X, e.Y));
                }
            }

        }

        private void GetPhotos_FromFolder_Click(object sender, System.EventArgs e)
        {
            this.UserAddPhotos();
        }

        private void GetPhotos_FromDevice_Click(object sender, System.EventArgs e)
        {
            this.ImageTransfer(PhotoDeviceType.Camera | PhotoDeviceType.CameraMedia | PhotoDeviceType.Fixed | PhotoDeviceType.Removeable);
        }
        private void GetPhotos_FromScanner_Click(object sender, System.EventArgs e)
        {
            this.ImageTransfer(PhotoDeviceType.Scanner);
        }

        private void GetPhotos_AutoFind_Click(object sender, System.EventArgs e)
        {
            AutoFindCommand autoFindCommand = new AutoFindCommand();
            // The auto-find UI opens only when the command reports itself available.
            if (App.Command.Available(autoFindCommand))
            {
                autoFindCommand.ShowUI(App.Data.MainForm);
            }
        }

        private PopupMenu CreateGetPhotosPopupMenu()
        {
            PopupMenu menu = new PopupMenu();
            // This first item is replaced before it is used. Each menu entry gets its own new
            // item.
            PopupMenuItem menuItem = new PopupMenuItem();
            List<PopupMenuItem> menuItems = new List<PopupMenuItem>();

            menu.Font = new Font("Arial", 10);

            menu.Style = SharpLibrary.Menus.PopupMenuStyle.OfficeXP;
            menu.StripGradientStartColor = Color.White;
            menu.StripGradientEndColor = Color.LightSteelBlue;
            menu.SelectedItemColor = Color.FromArgb(246, 200, 100);



            // In-store ordering uses a larger font and offers only the device import item.
            bool instoreorder = App.Data.InStoreOrderingEnabled;
            // In-store mode shows only the device import entry, in a larger font. Otherwise the
            // menu holds folder, device, scanner and auto-find, in that order.
            if (instoreorder)
            {
                menu.Font = new Font("Arial", 14);
            }
            else
            {
                menu.Font = new Font("Arial", 10);
            }

            if (!instoreorder)
            {
                menuItem = new PopupMenuItem();
                menuItem.Text = "From Folder...";
                menuItem.Click += new EventHandler(GetPhotos_FromFolder_Click);
                menuItems.Add(menuItem);
            }

            menuItem = new PopupMenuItem();
            menuItem.Text = "From &Camera, Card Reader, or CD...";
            menuItem.Click += new EventHandler(GetPhotos_FromDevice_Click);
            menuItems.Add(menuItem);

            if (!instoreorder)
            {
                menuItem = new PopupMenuItem();
                menuItem.Text = "From Sca&nner...";
                menuItem.Click += new EventHandler(GetPhotos_FromScanner_Click);

                menuItems.Add(menuItem);



                menuItem = new PopupMenuItem();
                menuItem.Text = "Find Photos Automatically...";
                menuItem.Click += new EventHandler(GetPhotos_AutoFind_Click);

                menuItems.Add(menuItem);
            }


            menu.MenuItems.AddRange(menuItems.ToArray());

            return menu;

        }



        #endregion



        private void popupInfo_Click(object sender, EventArgs e)
        {
            HidePopups();
        }

        /// <summary>
        /// Hides the last tip popup, if one was made. Errors are logged, so a hide failure never
        /// reaches the caller.
        /// </summary>
        public void HidePopups()
        {
            try
            {
                if (popupInfo != null)
                {
                    popupInfo.Hide();
                }
            }
            catch (Exception exception)
            {
                Log.Exception(exception);
            }
        }

        #region Navigation Bar

        /// <summary>
        /// Hides any tip popup, then refreshes the panel that was opened. The order panel, or an
        /// index that matches none, gets no refresh.
        /// </summary>
        private void navigationBar1_SelectedPanelIndexChange(SharpLibrary.WinControls.NavigationBar bar, int panelIndex)
        {
            HidePopups();

            
            if (panelIndex == FolderPanelIndex)
            {
                DisplaySelectedFolderContents(this._folderListView);
            }
            else if (panelIndex == LibraryPanelIndex)
            {
                UpdateLibraryView();
            }
            else if (panelIndex == WebPanelIndex)
            {
                // Opening the web panel prompts for sign-in when needed and loads the albums.
                RequestWebPanelSignIn();
            }
        }


        #endregion

        #region Panel Access

        /// <summary>
        /// Reads and writes the navigation bar's selection directly. Setting a new value raises
        /// both panel-change handlers.
        /// </summary>
        public int ActiveGroup
        {
            get
            {
                return _navigationBar.SelectedPanelIndex;
            }
            set
            {
                _navigationBar.SelectedPanelIndex = value;
            }
        }
        #endregion

        #region Orginization Panel

        /// <summary>
        /// Also runs when InternalValidateDealerOptions forces the order panel open, so the order
        /// index can be saved. On the next start, that value fails the folder-or-library check and
        /// the library panel is used.
        /// </summary>
        private void _navigationBar_SelectedPanelIndexChange(SharpLibrary.WinControls.NavigationBar bar, int panelIndex)
        {
            // Saves the selected panel index so the constructor can restore it on the next start.
            Config.SetValue("Active Organization Group", panelIndex);
        }


        #endregion

        #region Web Panel

        /// <summary>
        /// Resets the web tree to one root node with a null Tag. The web handlers and
        /// WebNodeFromAlbum rely on that null to skip the root.
        /// </summary>
        public static void AddStartingWebNodes(SharpLibrary.WinControls.TreeViewEx treeView)
        {
            treeView.Nodes.Clear();

            TreeNode rootNode = new TreeNode("My Web Albums");
            rootNode.ImageIndex = (int)IconType.WebFolder;
            rootNode.SelectedImageIndex = (int)IconType.WebFolder;
            treeView.Nodes.Add(rootNode);

        }

        #endregion

        #region Main Program Interaction

        private void BuildImageLists()
        {
            // The three image lists are made fresh here. The check-box lists use 32-bit colour at
            // fixed 16px and 32px sizes.
            _imageList24 = new ImageListEx();
            _checkBox16 = new ImageList();
            _checkBox16.ImageSize = new Size(16, 16);
            _checkBox16.ColorDepth = ColorDepth.Depth32Bit;
            _checkBox32 = new ImageList();
            _checkBox32.ImageSize = new Size(32, 32);
            _checkBox32.ColorDepth = ColorDepth.Depth32Bit;


            Image tempImage = null;


            // Globe
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.globe-24x24.png");
            // Inserts at fixed indexes. The panels' SmallImageIndex values (0, 3, 4) and the web
            // tree's icons depend on this order.
            _imageList24.Images.Insert(0, tempImage);


            // Share
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.share - 24x24.png");
            _imageList24.Images.Insert(1, tempImage);

            // No Organization
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.places_noorg - 24x24.png");
            _imageList24.Images.Insert(2, tempImage);

            // Folders
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.folder panel - 24x24.png");
            _imageList24.Images.Insert(3, tempImage);

            // Organization
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.org panel - 24x24.png");
            _imageList24.Images.Insert(4, tempImage);


            // Checkbox
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 2 - 16x16.png");
            // Both sizes are loaded Check 2, 1, 0, so an index shows the same state in both.
            _checkBox16.Images.Add(tempImage);

            // CheckboxPartial
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 1 - 16x16.png");
            _checkBox16.Images.Add(tempImage);
            
            //Checkbox Unchecked
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 0 - 16x16.png");
            _checkBox16.Images.Add(tempImage);


            // Check Box
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 2 - 32x32.png");
            _checkBox32.Images.Add(tempImage);

            // Checkbox Partial
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 1 - 32x32.png");
            _checkBox32.Images.Add(tempImage);

            // Checkbox Unchecked
            tempImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Check 0 - 32x32.png");
            _checkBox32.Images.Add(tempImage);


            // Assigned last, after all five icons are inserted, so the web tree and navigation bar
            // get the complete list.
            _webTreeView.ImageListEx = _imageList24;
            _navigationBar.SmallImageList = _imageList24;

        }

        #endregion
    }
}
