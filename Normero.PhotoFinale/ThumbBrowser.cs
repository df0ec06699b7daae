/*
 * Shows a scrollable grid of photo thumbnails, or a virtual table of photo details, for the
 * current photo collection, and keeps a selection set that handlers may veto. A background thread
 * renders the visible page into a bitmap under a mutex. The UI thread only copies that bitmap in
 * OnPaint and overlays selection frames. Size, scroll, detail-level and collection changes all go
 * through UpdateAll, which recomputes rows and columns, the scroll range and the first and last
 * indices, then signals the drawing thread. Mouse handling covers click, shift and control
 * selection, rubber-band selection, drag-and-drop for stacking and categorising, and a delayed
 * hover tooltip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Text;
using System.IO;
using System.Timers;

using SharpLibrary.WinControls;

using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Utility;
using Normero.Platform.Threading;

using Timer = System.Threading.Timer;


namespace Normero.PhotoFinale
{

    /// <summary>
    /// Panel that owns a vertical scroll bar docked right and, once needed, a list view docked to
    /// fill. The grid itself is painted from a back buffer, not built from child controls.
    /// </summary>
    public class ThumbBrowser : Panel
    {
        /// <summary>
        /// Layout constants in pixels. A grid cell is the thumb width plus MarginBetweenColumns
        /// wide; its height is worked out in CalculateDisplayMetricsPrimaryThread from the thumb
        /// height, the text lines and the icon row. MaximumCategoryIconsDisplayed is the most
        /// category icons drawn side by side before one combined icon replaces them.
        /// </summary>
        private const int HighLightThickness = 3;
        private const int DefaultThumbSizeIndex = 7;
        private const int MaximumCategoryIconsDisplayed = 4;
        private const int IconAreaHeight = 16;
        private const int MarginTopEdge = 7;
        private const int MarginLeftEdge = 8;
        private const int MarginBetweenThumbImageAndText = 4;
        private const int MarginBetweenTextAndIconArea = 0;
        private const int MarginBetweenRows = 4;
        private const int MarginExtraBetweenRowsWithPhotoOnly = 15;
        private const int MarginBetweenColumns = 15;

        /// <summary>
        /// Caption font. It is measured once in the constructor to get the one-line text height and
        /// is disposed in Dispose.
        /// </summary>
        private Font _font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular, GraphicsUnit.Point);
        private PhotoCollection _photoCollection;
        private PhotoCollection _selectedPhotosCollection = new PhotoCollection();
        private DisplayDetail _displayDetail = DisplayDetail.SomeDetail;
        /// <summary>
        /// _thumbRects is reassigned to _lastDrawnThumbRects at the end of each drawing pass, so
        /// both names end up sharing one list. _lastDrawnThumbRects holds the bounds of each thumb
        /// drawn on the current page; hit testing, selection frames and rubber-band selection read
        /// it. Every access takes a lock on it because the drawing thread fills it.
        /// </summary>
        private List<ThumbPlacement> _thumbRects  = new List<ThumbPlacement>();
        private List<ThumbPlacement> _lastDrawnThumbRects = new List<ThumbPlacement>();
        private Pen _selectionColor = new Pen(Color.DarkOrange, HighLightThickness);
        private ListViewEx _listViewControl;
        /// <summary>
        /// Back buffer that the drawing thread renders the page into and OnPaint copies to the
        /// screen. Each resize replaces it through BackgroundBuffer, which disposes the old bitmap.
        /// </summary>
        private Bitmap _doubleBuffer = null;
        private Image _stackImage = null;
        private Image _multiCategoryIcon = null;
        private Image _shadowVertical;
        private Image _shadowHorizontal;
        private Image _shadowTopRight;
        private Image _shadowBottomRight;
        private Image _shadowBottomLeft;
        /// <summary>
        /// Wakes the drawing thread. InvalidateDisplay sets it together with _displayInvalidated;
        /// the thread resets it only after a pass ends with no new request pending.
        /// </summary>
        private ManualResetEvent _displayInvalidatedEvent = new ManualResetEvent(false);
        /// <summary>
        /// Held by whoever reads or writes the back buffer: OnPaint, OnSizeChanged, OnDoubleClick
        /// and DrawPhotoCollection. DrawPhotoCollection releases it and takes it again around each
        /// slow thumbnail.
        /// </summary>
        private Mutex _syncDisplayBufferAccess = new Mutex(false);
        private Mutex _syncBackBufferAccess = new Mutex(false);
        /// <summary>
        /// _originalPoint and _lastPoint are the rubber-band anchor and the last corner, in client
        /// coordinates; a _lastPoint X of -1 means no frame has been drawn yet. _lastSelectionRect
        /// is the frame last drawn, in screen coordinates.
        /// </summary>
        private Point _originalPoint = new Point();
        private Point _lastPoint = new Point();
        private Rectangle _lastSelectionRect = new Rectangle();
        private Size _thumbSize = new Size(100, 100);
        private Size _lastThumbSize = new Size(0, 0);
        /// <summary>
        /// Thumb edge lengths chosen by ThumbScale; each step is about a quarter larger than the
        /// one before. ThumbScale accepts only indices 2 to 13, so 20 and 25 are never reached
        /// through it, and index 7 gives the default 105 px.
        /// </summary>
        private int[] _thumbSizes = {20,25,32,41,52,65,83,105,133,169,214,271,344,436};
        private bool _redrawEnabled = true;
        private bool _stackPhotos = true;
        private VScrollBarEx scroll;
        private Thread _backgroundDrawingThread;
        private ToolTipInfo _toolTipInfo = new ToolTipInfo();
        private int _controlHeight;
        private int _controlWidth;
        /// <summary>
        /// _rows and _columns count the fully visible grid cells. _first and _last are the
        /// half-open range of collection indices for the current page, and _slots is rows times
        /// columns.
        /// </summary>
        private int _rows;
        private int _columns;
        private int _first;
        private int _last;
        private int _slots;
        private int _thumbSizeIndex;
        /// <summary>
        /// Name of the collection a drag started from; set at each drag start, in the grid and in
        /// the table.
        /// </summary>
        private string _dragSource = "";
        /// <summary>
        /// StopBackgroundDrawing sets this to end the drawing loop and to make the UI-side update
        /// methods return early. It is cleared again once the thread is gone.
        /// </summary>
        private bool _shutdownBackgroundDrawing;
        /// <summary>
        /// _redrawRequired is false while the panel has no drawable area, and a drawing pass then
        /// only clears the panel. _displayInvalidated is the pending-redraw flag; the drawing loop
        /// checks it, and a running pass polls it to drop a stale page. _drawingEntered is true
        /// while DrawPhotoCollection runs.
        /// </summary>
        private bool _redrawRequired;
        private bool _displayInvalidated;
        private bool _drawingEntered;
        private bool _listViewInitialized;
        /// <summary>
        /// _draggingMouse is true during a rubber-band drag. While _hoverTooltipTracking,
        /// _toolTipThread or _toolTipTimer is set, no new hover tooltip starts.
        /// </summary>
        private bool _draggingMouse;
        private bool _hoverTooltipTracking;
        /// <summary>
        /// _initialHoverPhoto is the thumb under the mouse when hover tracking began.
        /// _lastHoverPhoto is the thumb whose tooltip is shown; the cancel timer compares against
        /// it by bounds.
        /// </summary>
        private ThumbPlacement _initialHoverPhoto;
        private ThumbPlacement _lastHoverPhoto;
        private WorkerThread _toolTipThread;

        /// <summary>
        /// This is System.Threading.Timer, per the alias above, so its callback runs on a
        /// thread-pool thread, not on the UI thread.
        /// </summary>
        private Timer _toolTipTimer;

        /// <summary>
        /// Photo under the mouse at the last drag start or right click, set from both the grid and
        /// the table.
        /// </summary>
        public PhotoInfo LastPhotoClicked;


        #region Events and delegates

        public delegate void DisplayDetailChangedEventHandler(DisplayDetail _displayDetail);
        public delegate void DoubleClickEventHandler(PhotoInfo photoInfo);
        public delegate void RightClickEventHandler(PhotoInfo photoInfo, MouseEventArgs e);
        /// <summary>
        /// A SelectionChanged handler that returns false vetoes the change on the paths that ask
        /// before changing. The argument is the newly chosen photo, or null when the change is not
        /// tied to one photo.
        /// </summary>
        public delegate bool SelectionChangedEventHandler(PhotoInfo photoInfo);

        public event SelectionChangedEventHandler SelectionChanged;
        public event RightClickEventHandler RightClick;
        public event DoubleClickEventHandler ThumbDoubleClick;
        public event DisplayDetailChangedEventHandler DisplayDetailChanged;

        #endregion


        #region Construction

        /// <summary>
        /// The delegates are built once so the Calculate methods can marshal to the UI thread, and
        /// every scroll event recomputes the page range. Setting ThumbScale runs UpdateAll; with no
        /// collection yet, the metric and range steps return early and the scroll bar is hidden.
        /// The archive and category events keep the grid in step with queries and category edits.
        /// </summary>
        public ThumbBrowser() 
        {
            SkinColor = Color.WhiteSmoke;

            _calculateScrollValuesDelegate = new UIThread.Delegate(CalculateScrollValuesPrimaryThread);
            _calculateDisplayRangeDelegate = new UIThread.Delegate(CalculateDisplayRangePrimaryThread);
            _calculateDisplayMetricsDelegate = new UIThread.Delegate(CalculateDisplayMetricsPrimaryThread);

            scroll = new VScrollBarEx();
            scroll.Style = ScrollBarExStyle.Office2007;
            scroll.LineDown += new EventHandler(_scroll_LineDown);
            scroll.LineUp += new EventHandler(_scroll_LineUp);
            scroll.PageDown += new EventHandler(_scroll_PageDown);
            scroll.PageUp += new EventHandler(_scroll_PageUp);
            scroll.ThumbReleased +=new EventHandler(_scroll_ThumbReleased);
            scroll.ThumbUp +=new ThumbEventHandler(_scroll_ThumbUp);
            scroll.ThumbDown += new ThumbEventHandler(_scroll_ThumbDown);
            scroll.StartingAutomaticScrolling += new EventHandler(_scroll_StartingAutomaticScrolling);
            scroll.StoppingAutomaticScrolling += new EventHandler(_scroll_StoppingAutomaticScrolling);


            this.Controls.Add(scroll);
            scroll.Dock = DockStyle.Right;

            ThumbScale = DefaultThumbSizeIndex;

            this.AllowDrop = true;

            // Initialize drag handlers
            this.DragOver += new DragEventHandler(ThumbBrowser_DragOver);
            this.DragDrop += new DragEventHandler(ThumbBrowser_DragDrop);

            // Static archive events: a finished query replaces the displayed collection, a cleared
            // query empties the selection, and date-range or category changes trigger a full
            // update.
            PhotoArchive.QueryEnd += new PhotoArchive.QueryEndHandler(PhotoArchive_QueryEnd);
            PhotoArchive.QueryClear += new PhotoArchive.QueryClearHandler(PhotoArchive_QueryClear);
            PhotoArchive.DateRangeChanged += new PhotoArchive.DateRangeChangedHandler(PhotoArchive_DateRangeChanged);
            PhotoArchive.Categories.CategoryRemoved += new Categories.CategoryRemovedEventHandler(this.Categories_CategoryRemoved);
            PhotoArchive.Categories.CategoryChanged += new Categories.CategoryChangedEventHandler(this.Categories_CategoryChanged);

            _shadowHorizontal = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.DropShadowHorizontal.png");
            _shadowVertical = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.DropShadowVertical.png");
            _shadowTopRight = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.DropShadowTopRight.png");
            _shadowBottomRight = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.DropShadowBottomRight.png");
            _shadowBottomLeft = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.DropShadowBottomLeft.png");

            _textHeightOneLine = StringUtil.Measure("Wy", _font, 100).Height; // Use descenders & ascenders
        }


        /// <summary>
        /// Passes the colour to the panel's BackColor, which requests a drawing pass, and to the
        /// list view if it exists. A list view created later takes it from _skinColor.
        /// </summary>
        public Color SkinColor
        {
            set
            {
                _skinColor = value;
                this.BackColor = _skinColor;
                if (_listViewControl != null) {
                    _listViewControl.BackColor = _skinColor;
                }
            }

            get{ return _skinColor;}
        }


        #endregion


        #region Painting

        /// <summary>
        /// Left empty so the background is not erased before OnPaint; OnPaint covers the whole
        /// client area with either the buffer copy or a Clear.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pe)
        {

        }


        /// <summary>
        /// Runs on the UI thread and never renders thumbnails itself. It copies the buffer the
        /// drawing thread prepared and draws selection frames on top, so a selection change shows
        /// on the next paint before a new pass finishes. It returns at once while redraw is
        /// disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (!_redrawEnabled) 
            {
                return;
            }

            try
            {

                // Blocks while the drawing thread writes the buffer. DrawPhotoCollection releases
                // the mutex after each uncached thumbnail, so this paint can show the partial
                // page.
                _syncDisplayBufferAccess.WaitOne();

                // Brief critical section
                if (this.Photos != null)
                {
                    Log.Trace("Thumb Paint Lock");

                    pe.Graphics.DrawImageUnscaled(BackgroundBuffer, 0, 0);
                    DrawSelectedThumbs(pe.Graphics);

                    Log.Trace("Thumb Paint Lock Release");

                    // The status text is raised after every paint that has a collection.
                    UpdateStatus();
                }
                else
                {
                    Log.Trace("Thumb Clear Paint Lock");

  
                    pe.Graphics.Clear(this.BackColor);

                    Log.Trace("Thumb Clear Paint Lock Release");

                }
    
            }
            finally
            {
                _syncDisplayBufferAccess.ReleaseMutex();
            }
          }

        /// <summary>
        /// The setter disposes the bitmap it replaces, so no reference to an old buffer may be
        /// kept.
        /// </summary>
        private Bitmap BackgroundBuffer
        {
            get
            {
                return _doubleBuffer;
            }
            set
            {
                if (_doubleBuffer != null)
                {
                    _doubleBuffer.Dispose();
                }
                _doubleBuffer = value;
            }
        }


        public VScrollBarEx Scroll
        {
            get
            {
                return scroll;
            }
        }


        /// <summary>
        /// When true, photos with StackLevel above 1 are hidden, only each stack's level-1 photo is
        /// drawn with a stack icon, and counts come from DisplayCount. Changing it does not update
        /// the view by itself.
        /// </summary>
        public bool StackPhotos
        {
            set
            {
                _stackPhotos = value;
            }
            get
            {
                return _stackPhotos;
            }
        }


        #endregion


        #region List View  

        /// <summary>
        /// Created on first access and added to Controls hidden. In virtual mode no rows are
        /// stored: listViewControl_QueryItemText supplies each cell's text. Each header carries the
        /// SortField a click on it sorts by. The column order must match the subItem cases in that
        /// handler and the field order in BuildItemText.
        /// </summary>
        private ListViewEx ListViewControl
        {
            get
            {
                if (!_listViewInitialized)
                {
                    _listViewControl = new ListViewEx();
                    _listViewControl.VirtualMode = true;
                    _listViewControl.AllowColumnReorder = true;
                    _listViewControl.DrawSortGlyphInVirtualMode = true;
                    _listViewControl.IgnoreScrollBarThumbTrack = false;
                    _listViewControl.UseCompatibleStateImageBehavior = false;
                    _listViewControl.QueryItemText += new QueryItemTextHandler(listViewControl_QueryItemText);
                    _listViewControl.MouseDown += new MouseEventHandler(_listViewControl_MouseDown);
                    _listViewControl.ColumnClick += new ColumnClickEventHandler(_listViewControl_ColumnClick);
                    _listViewControl.SelectedIndexChanged += new EventHandler(_listViewControl_SelectionChanged);
                    this.Controls.Add(_listViewControl);
                    _listViewControl.Dock = DockStyle.Fill;

                    _listViewControl.GridLines = true;
                    _listViewControl.FullRowSelect = true;
                    _listViewControl.MultiSelect = false;
                    _listViewControl.BackColor = _skinColor;
                    _listViewControl.HideSelection = false;

                    ThumbBrowserColumnHeader columnHeader;

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Name";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.Caption;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Date Taken";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.DateTaken;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Dimensions";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.Dimensions;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "File Size";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.FileSize;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Megapixels";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.Megapixels;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Focal Length";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.FocalLength;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Exposure Time";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.ExposureTime;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Camera Model";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.Model;
                    _listViewControl.Columns.Add(columnHeader);

                    columnHeader = new ThumbBrowserColumnHeader();
                    columnHeader.Text = "Manufacturer";
                    columnHeader.Width = 100;
                    columnHeader.SortField = SortField.Make;
                    _listViewControl.Columns.Add(columnHeader);

                    _listViewControl.Visible = false;


                    _listViewInitialized = true;
                }
                return _listViewControl;
            }
        }

        /// <summary>
        /// Setting the current value does nothing. Otherwise DisplayDetailChanged is raised first.
        /// TableView then shows the list view and hides the scroll bar; any other mode hides the
        /// list view only if it was ever created. The grid metrics depend on the mode, so UpdateAll
        /// reruns, and the choice is saved under the Thumbnail View key.
        /// </summary>
        public DisplayDetail DisplayDetail 
        {
            set
            {
                try 
                {
                    if (_displayDetail == value)
                    {
                        return;
                    }

                    _displayDetail = value;
                    
                    if (DisplayDetailChanged != null)
                    {
                        DisplayDetailChanged(_displayDetail);
                    }

                    if (value == Normero.PhotoFinale.Base.DisplayDetail.TableView)
                    {
                        ListViewControl.Visible = true;
                        scroll.Visible = false;
                        PopulateTableView();
                    }
                    else
                    {
                        if (_listViewInitialized)
                        {
                            ListViewControl.Visible = false;
                        }
                        scroll.Visible = true;
                    }

                    if (this.Photos != null)
                    {
                        UpdateAll();
                    }
                    Config.SetValue("Thumbnail View", _displayDetail);
                }
                catch(Exception ex) 
	            {
                    Log.Exception(ex);
	            }
            }

            get
            {
                return _displayDetail;
            }
        }

        public string DragSource
        {
            set
            {
                _dragSource = value;
            }
            get
            {
                return _dragSource;
            }
        }

        #endregion


        #region Display Rendering

        #region View setup

        // Stack indicator image
        private Image StackImage
        {
            get
            {
                // Loaded from resources on first use and kept. Its size also sets the size of the
                // rating star.
                if (_stackImage != null) return _stackImage;
                _stackImage = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.small stack.png");
                return _stackImage;
            }
        }

        /// <summary>
        /// Returns the live selection collection, not a copy. Changes made through it are drawn on
        /// the next paint, since OnPaint frames each selected photo.
        /// </summary>
        public PhotoCollection SelectedPhotos
        {
            get
            {
                return _selectedPhotosCollection;
            }
        }


        /// <summary>
        /// Loaded on first use. It is drawn instead of single icons when a photo has more than four
        /// first-level categories.
        /// </summary>
        Image MultiCategoryIcon
        {
            get
            {
                if (_multiCategoryIcon != null) return _multiCategoryIcon;
                _multiCategoryIcon = ResourceUtil.GetBitmap("Normero.PhotoFinale.Images.Navigation.Tag - 16x16 - orange.png");
                return _multiCategoryIcon;
            }
        }



        /// <summary>
        /// Returns early only when the same collection is assigned again and it is not the
        /// archive's current query items, so PhotoArchive_QueryEnd can reassign the same query
        /// object to reload. The item and sort handlers move from the old collection to the new
        /// one. The drawing thread is started here if it is not already running.
        /// </summary>
        public PhotoCollection Photos
        {
            set
            {
                PhotoCollection newPhotos = value;

                if (_photoCollection == newPhotos && PhotoArchive.QueryItems != newPhotos)
                {
                    return;
                }

                if ((newPhotos != null))
                {
                        if (_photoCollection != null)
                        {
                            _photoCollection.ItemAdded -= new PhotoCollection.ItemAddedEventHandler(Events_ItemAdded);
                            _photoCollection.ItemRemoved -= new PhotoCollection.ItemRemovedEventHandler(Events_ItemRemoved);
                            _photoCollection.ItemRenamed -= new PhotoCollection.ItemRenamedEventHandler(Events_ItemRenamed);
                            _photoCollection.SortOrderChanged -= new PhotoCollection.SortOrderChangedEventHandler(Events_SortOrderChanged);
                        }

                        newPhotos.ItemAdded += new PhotoCollection.ItemAddedEventHandler(Events_ItemAdded);
                        newPhotos.ItemRemoved += new PhotoCollection.ItemRemovedEventHandler(Events_ItemRemoved);
                        newPhotos.ItemRenamed += new PhotoCollection.ItemRenamedEventHandler(Events_ItemRenamed);
                        newPhotos.SortOrderChanged += new PhotoCollection.SortOrderChangedEventHandler(Events_SortOrderChanged);
                }

                _photoCollection = newPhotos;

                // The table keeps its own row count, so it is refreshed along with the grid.
                if (_displayDetail == DisplayDetail.TableView)
                {
                    PopulateTableView();
                }

                UpdateAll();

                StartBackgroundDrawing();
            }

            get
            {
                return _photoCollection;
            }
        }

        public PhotoCollection GetDefaultPhotoCollection(bool limitPhotoCount)
        {
            return GetDefaultPhotoCollection(limitPhotoCount, "");
        }


        public PhotoCollection GetDefaultPhotoCollection(string featureName)
        {
            return GetDefaultPhotoCollection(true, featureName);
        }


        /// <summary>
        /// Picks the photos a feature acts on. Without a collection it returns an empty one; with
        /// more than one photo selected, the selection; otherwise the whole collection, unless
        /// limiting is on and it holds over 100. For example, 250 photos with one selected and the
        /// limit on give a new collection of the first 100, after a warning dialog unless the
        /// config key turns it off.
        /// </summary>
        protected PhotoCollection GetDefaultPhotoCollection(bool limitPhotoCount, string featureName)
        {
            if (Photos == null)
            { 
                return new PhotoCollection();
            }

            if (SelectedPhotos.Count > 1)
            {
                return SelectedPhotos;
            }

            if (this.Photos.Count <= 100 || !limitPhotoCount)
            {
                return this.Photos;
            }
            else
            {
                bool dontShowWarning = (bool)Config.GetValue("Dont Show Photo Count Warning");
                if (!dontShowWarning)
                {
                    PhotoCountNotify photoCountNotify = new PhotoCountNotify(featureName);
                    photoCountNotify.ShowDialog();
                }

                PhotoCollection photos = new PhotoCollection();
                for (int i = 0; i < 100; i++)
                {
                    // Entries are taken in raw collection order, so hidden stack members count
                    // toward the 100.
                    photos.Add(this.Photos[i], false, false);
                }
                return photos;
            }
        }

        /// <summary>
        /// Cached delegates that carry the Calculate methods onto the UI thread.
        /// </summary>
        private UIThread.Delegate _calculateScrollValuesDelegate;
        private UIThread.Delegate _calculateDisplayRangeDelegate;
        private UIThread.Delegate _calculateDisplayMetricsDelegate;
        /// <summary>
        /// _totalThumbHeight is a cell's height without the row gap. _totalRowHeight adds
        /// MarginBetweenRows and is the Y step from one row to the next.
        /// </summary>
        private int _totalThumbHeight;
        private int _totalRowHeight;
        private int _textHeightTotal;
        /// <summary>
        /// Measured once in the constructor; used for each text line and for the caption boxes.
        /// </summary>
        private int _textHeightOneLine;
        private Color _skinColor = Color.WhiteSmoke;


        /// <summary>
        /// Invoke is synchronous, so a caller on another thread has the new _rows and _columns
        /// before it goes on. CalculateScrollValues and CalculateDisplayRange use the same pattern.
        /// </summary>
        private void CalculateDisplayMetrics()
        {
            if (scroll.InvokeRequired)
            {
                scroll.Invoke(_calculateDisplayMetricsDelegate);
            }
            else
            {
                CalculateDisplayMetricsPrimaryThread();
            }
        }

        /// <summary>
        /// Sets _totalThumbHeight, _totalRowHeight, _rows and _columns from the current size,
        /// detail mode and thumb size. Everything that lays out or pages the grid reads these.
        /// </summary>
        private void CalculateDisplayMetricsPrimaryThread()
        {
            // Update _totalThumbHeight
            if (Photos == null)
            {
                return;
            }
            _textHeightTotal = 0;
            // SomeDetail reserves one text line and MoreDetail two. PhotoOnly and TableView reserve none.
            if (_displayDetail == DisplayDetail.SomeDetail) _textHeightTotal = _textHeightOneLine;
            if (_displayDetail == DisplayDetail.MoreDetail) _textHeightTotal = _textHeightOneLine*2;
            _totalThumbHeight = _thumbSize.Height;
            // Text-bearing modes add the text gap, the text lines and the 16 px icon row.
            // PhotoOnly instead gets a wider gap between rows.
            if (_displayDetail != Normero.PhotoFinale.Base.DisplayDetail.PhotoOnly)
            {
                _totalThumbHeight += MarginBetweenThumbImageAndText;
                _totalThumbHeight += _textHeightTotal;
                _totalThumbHeight += IconAreaHeight;
            }
            else
            {
                _totalThumbHeight += MarginExtraBetweenRowsWithPhotoOnly; 
            }


            _totalRowHeight = _totalThumbHeight + MarginBetweenRows;

            // Rows that fully fit below the top margin. For example, in PhotoOnly with 105 px
            // thumbs, a row is 105 + 15 + 4 = 124 px, so a 500 px panel gives (500 - 7) / 124 = 3
            // rows.
            int countableControlHeight = _controlHeight - MarginTopEdge;
            _rows = countableControlHeight / _totalRowHeight;
            // A panel shorter than one row still pages one row at a time when there are photos.
            if (_rows == 0 && Photos.Count > 0)
            {
                _rows = 1;
            }


            // Get number of fully visible columns
            int countableControlWidth = (this.Width - scroll.Width) - MarginLeftEdge;

            // Columns use the panel width minus the scroll bar, whether or not the bar is visible.
            // For example, if that width is 508, 105 px thumbs give (508 - 8) / 120 = 4 columns.
            // On a narrow panel the result can be 0.
            _columns = countableControlWidth / (_thumbSize.Width + MarginBetweenColumns);
        }

        private void CalculateScrollValues()
        {
            if (scroll.InvokeRequired)
            {
                scroll.Invoke(_calculateScrollValuesDelegate);
            }
            else
            {
                CalculateScrollValuesPrimaryThread();
            }
        }

        /// <summary>
        /// The scroll bar counts rows, not photos: Maximum is the number of grid rows needed and
        /// LargeChange is one page of rows. For example, 25 shown photos in 4 columns need ceil(25
        /// / 4) = 7 rows. With 5 visible rows the bar shows; with 8 it hides, because 7 is below 8.
        /// </summary>
        private void CalculateScrollValuesPrimaryThread()
        {
            if (scroll == null)
            {
                return;
            }
            if (_shutdownBackgroundDrawing)
            {
                return;
            }

            // Update scroll bar
            if (this.Photos == null)
            {
                scroll.Visible = false;
                scroll.Position = 0;
                return;
            }

            int displayCount;
            if (_stackPhotos)
            {
                // With stacks shown, the row count comes from DisplayCount, the number of photos
                // actually drawn.
                displayCount = Photos.DisplayCount;
            }
            else
            {
                displayCount = Photos.Count;
            }
            int rows = 0;
            scroll.Minimum = 0;
            // With no columns the row count stays 0.
            if (_columns != 0 && displayCount/_columns >=0)
            {
                rows = (int)Math.Ceiling((float)displayCount / (float)_columns);
            } 
            scroll.Maximum = rows;
            scroll.SmallChange = 1;
            scroll.LargeChange = _rows;

            bool previouslyVisible = scroll.Visible;
            if (scroll.Maximum < _rows)
            {
                scroll.Visible = false;
            }
            else if (_displayDetail != DisplayDetail.TableView)
            {
                scroll.Visible = true;
            }
            // The position goes back to the top whenever the bar's visibility flips, so a bar that
            // was just hidden does not leave the page scrolled away from the first row.
            if (previouslyVisible != scroll.Visible)
            {
                scroll.Position = 0;
            }
        }

        private void CalculateDisplayRange()
        {
            if (scroll.InvokeRequired)
            {
                scroll.Invoke(_calculateDisplayRangeDelegate);
            }
            else
            {
                CalculateDisplayRangePrimaryThread();
            }
        }

        private void CalculateDisplayRangePrimaryThread()
        {
            if (Photos == null)
            {
                return;
            }
            int count = Photos.Count;

            // The first index is the scroll row times the number of columns. For example, position
            // 3 with 4 columns gives first = 12. With 5 rows, slots = 20 and last = 32, or Count
            // if that is smaller. With stacks shown, that place among the shown photos is turned
            // into the photo's index in the collection below.
            _first = scroll.Position * _columns;
            if (_stackPhotos)
            {
                if (_first < Photos.DisplayCount)
                {
                    _first = Photos.IndexOf(Photos.ItemFromVisibleIndex(_first));
                }
                else
                {
                    // A scroll position beyond the shown photos gives an empty page.
                    _first = count;
                }
            }
            // _slots counts raw collection indices. When stacks hide members, DrawPhotoCollection
            // moves its own copy of the end index past this range as it skips them.
            _slots = _rows * _columns;
            if (_first + _slots > count)
            {
                _last = count;
            }
            else
            {
                _last = _first + _slots;
            }
        }
        
        // Draw thumbnails
        /// <param name="panelGraphics">Graphics context representing the panel drawing surface</param>
        /// <param name="_first">Index of first thumb</param>
        /// <param name="_last">Index of last thumb</param>
        /// <param name="_thumbSize">Constraining size of thumbnails</param>
      /// <param name="backColor">Color of the panel behind items to be drawn</param>
        private void DrawPhotoCollection(int _first, int _last, Size _thumbSize, Color backColor,
                                          bool _redrawRequired, int _rows, int _columns, int _totalThumbHeight,
                                          PhotoCollection _photoCollection, Font _font, Graphics panelGraphics)
        {
            // Tells the drawing loop a pass is under way; the finally block clears it.
            _drawingEntered = true;


            Point drawLocation = new Point(MarginLeftEdge, MarginTopEdge);
            PhotoInfo photoInfo;
            ThumbPlacement thumbRect;
            
            int currentColumn = 0;
            bool includeExtraInAutoCrop;
            bool thumbnailCached;
            Graphics backBufferGraphics = null;


            try
            {
                // Read once per pass; it decides whether untitled photos show their file name.
                bool showThumbExtensions = (bool)Config.GetValue("Show Thumb Extensions");
                

                _syncDisplayBufferAccess.WaitOne();   // Acquire a lock for large section


                Log.Trace("Draw Collection Lock");


                // With no drawable area or no collection, the panel surface is cleared directly
                // instead of the buffer, and no thumb bounds are recorded.
                if ((!_redrawRequired) || (_photoCollection == null))
                {
                    panelGraphics.Clear(backColor);
                    _thumbRects = _lastDrawnThumbRects;
                    return;
                }


                _lastThumbSize = _thumbSize;


              // Prepare image for display surface
                backBufferGraphics = Graphics.FromImage(BackgroundBuffer);
                backBufferGraphics.Clear(backColor);


                // Draw the page
                for (int index = _first; index < _last; index++)
                {
                    try
                    {
                        // An index the collection no longer accepts is skipped.
                        photoInfo = _photoCollection[index];
                    }
                    catch
                    {
                        continue;
                    }

                    
                    // Photos with no width or height are removed from the collection and not
                    // drawn.
                    if (photoInfo.Width == 0 || photoInfo.Height == 0)
                    {
                        this._photoCollection.Remove(photoInfo);
                        Log.Trace("DrawPhotoCollection found zero size image: " + photoInfo.FileInfo.FullName);
                        continue;
                    }



                    // Hidden stack members take no cell. Raising _last by one lets the photos
                    // after them fill the page. For example, with 20 slots from index 0 and three
                    // hidden members among them, the loop stops at 23 instead of 20.
                    if (_stackPhotos && photoInfo.StackLevel > 1)
                    {
                        _last++;
                        continue;
                    }

                    // Limit thumb size to image dimensions if thumb size is larger than image
                    Size iconSize;
                    // The image keeps its own size only when both of its sides are smaller than
                    // the thumb box. An 80 x 60 image with 105 px thumbs stays 80 x 60; an 80 x
                    // 200 image is fitted to the box.
                    if ((_thumbSize.Width > photoInfo.Width) && (_thumbSize.Height > photoInfo.Height))
                    {
                        iconSize = new Size(photoInfo.Width, photoInfo.Height);
                    }
                    else
                    {
                        iconSize = _thumbSize;
                    }


                    // Draw the thumbnail
                    Size autoCropSize;
                     // Returns the size actually drawn and whether the thumbnail came from the
                     // cache. The shadows, the stack icon and the hit rectangle all use this drawn
                     // size, not the thumb box.
                     ImageCache.DrawThumbnail(photoInfo, iconSize, BackgroundBuffer, backBufferGraphics, drawLocation,
                       out autoCropSize, out includeExtraInAutoCrop, out thumbnailCached);
                    backBufferGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    backBufferGraphics.DrawImage(_shadowBottomLeft, drawLocation.X, drawLocation.Y + autoCropSize.Height, _shadowBottomLeft.Width, _shadowBottomLeft.Height);
                    backBufferGraphics.DrawImage(_shadowBottomRight, drawLocation.X + autoCropSize.Width, drawLocation.Y + autoCropSize.Height, _shadowBottomRight.Width, _shadowBottomRight.Height);
                    backBufferGraphics.DrawImage(_shadowTopRight, drawLocation.X + autoCropSize.Width, drawLocation.Y, _shadowTopRight.Width, _shadowTopRight.Height);


                    // The shadow strips grow a little with the thumb, and the vertical strip's
                    // growth is also taken from the width. A 105 px wide thumb adds 105 / 66 = 1
                    // and 105 / 85 = 1 pixel; a 436 px one adds 6 and 5.
                    int growth = autoCropSize.Width / 66;
                    backBufferGraphics.DrawImage(_shadowHorizontal, drawLocation.X + _shadowBottomLeft.Width, drawLocation.Y + autoCropSize.Height, autoCropSize.Width - _shadowBottomLeft.Width + growth, _shadowHorizontal.Height);
                    
                    growth = autoCropSize.Width / 85;
                    backBufferGraphics.DrawImage(_shadowVertical, drawLocation.X + autoCropSize.Width, drawLocation.Y + _shadowTopRight.Height, _shadowVertical.Width, autoCropSize.Height - _shadowTopRight.Height + growth);

                    int photoX;
                    // Only a stack's top photo is drawn. Its lower-right corner gets the stack
                    // icon, 1 px in from the right edge.
                    if (_stackPhotos && photoInfo.StackLevel == 1)
                    {
                        // Draw the stack icon
                        photoX = drawLocation.X + autoCropSize.Width - StackImage.Width-1;
                        backBufferGraphics.DrawImage(StackImage, photoX, drawLocation.Y + autoCropSize.Height - StackImage.Height, StackImage.Width, StackImage.Height);
                    }


                    // Record its rectangle
                    thumbRect = new ThumbPlacement(photoInfo, new Rectangle(drawLocation.X, drawLocation.Y, autoCropSize.Width, autoCropSize.Height));
                    lock (_lastDrawnThumbRects)
                    {
                        _lastDrawnThumbRects.Add(thumbRect);
                    }


                    // Draw the filename
                    Rectangle textRect = new Rectangle(drawLocation.X, drawLocation.Y + autoCropSize.Height + MarginBetweenThumbImageAndText, _thumbSize.Width, _textHeightOneLine);
                    // This relies on the order of the enum values: SomeDetail and every value after
                    // it draw the caption line.
                    if (_displayDetail >= DisplayDetail.SomeDetail)
                    {       
                        // Draw filename
                        string caption = photoInfo.Name;
                        // A photo with a title always shows Name. An untitled photo shows FileName
                        // only when extensions are turned on, and Name otherwise.
                        if (photoInfo.Title == "")
                        {
                            if (showThumbExtensions)
                            {
                                caption = photoInfo.FileName;
                            }
                        }

                        backBufferGraphics.DrawString(caption, _font, Brushes.Black, textRect);
                        textRect.Y = textRect.Y + _textHeightOneLine;
                    }

                    // Draw the date taken
                    if (_displayDetail == DisplayDetail.MoreDetail)
                    {
                        backBufferGraphics.DrawString(photoInfo.DateTakenString, _font, Brushes.Black, textRect);
                        textRect.Y = textRect.Y + _textHeightOneLine;
                    }


                   // Only PhotoOnly skips the icon row. This matches the height reserved in
                   // CalculateDisplayMetricsPrimaryThread.
                   if (_displayDetail != DisplayDetail.PhotoOnly) // Test display detail explicitly in case metadata is incomplete for some images 
                   {
                        // Draw the category icons
                        textRect.Y = textRect.Y + MarginBetweenTextAndIconArea;

                        // With four or fewer first-level categories, icons are drawn from the left
                        // edge, each offset by its width times its position. Five or more collapse
                        // into the single combined tag icon.
                        List<CategoryInfo> categoryAncestors = photoInfo.FirstLevelCategoryAncestors;

                        int categoryAncestorCount = categoryAncestors.Count;
                        if (categoryAncestorCount > MaximumCategoryIconsDisplayed)
                        {
                            backBufferGraphics.DrawImage(MultiCategoryIcon, drawLocation.X, textRect.Y, MultiCategoryIcon.Width, MultiCategoryIcon.Height);
                        }
                        else
                        {
                            int iconIndex = 0;
                            foreach (CategoryInfo categoryInfo in categoryAncestors)
                            {
                                Image icon = categoryInfo.SmallIcon;
                                int offset = drawLocation.X + icon.Width * iconIndex;
                                backBufferGraphics.DrawImage(icon, offset, textRect.Y, icon.Width, icon.Height);
                                iconIndex++;
                            }
                        }


                       

                        // Draw the rating stars
                        if (photoInfo.Rating > 0)
                        {           
                            // The star image for the rating is drawn at the right end of the icon
                            // row, at the stack icon's size.
                            backBufferGraphics.DrawImage(App.Data.GetRatingStar(photoInfo.Rating), textRect.Right - StackImage.Width, textRect.Y, StackImage.Width, StackImage.Height);
                        }
                    }

                    // Drawing a thumbnail that was not cached can be slow. So the buffer lock is
                    // released briefly, and the UI thread repaints the panel from the partial
                    // page, so thumbs appear one by one. Then the lock is taken again and the
                    // Graphics is rebuilt on the buffer. The copy is not drawn from this thread:
                    // under X11 a window drawn from two threads can hang both.
                    if (thumbnailCached == false)
                    {
                        backBufferGraphics.Dispose();
                        backBufferGraphics = null;

                        // Do brief display update
                        _syncDisplayBufferAccess.ReleaseMutex();
                        Log.Trace("Draw Collection Lock Release - Pulse");
                        try
                        {
                            Invoke((UIThread.Delegate)(this.Refresh));
                        }
                        finally
                        {
                            _syncDisplayBufferAccess.WaitOne();
                        }
                        Log.Trace("Draw Collection Lock - Pulse");

                        backBufferGraphics = Graphics.FromImage(BackgroundBuffer);
                    }


                    // Allow aborting when it becomes necessary due to stale drawing
                    if (_displayInvalidated)
                    {
                        backBufferGraphics.Dispose();
                        backBufferGraphics = null;
                        // The bounds drawn so far stay in place for hit testing.
                        _thumbRects = _lastDrawnThumbRects;
                        return;
                    }

                    // Update position
                    drawLocation.X += _thumbSize.Width + MarginBetweenColumns;
                    // With 4 columns and 105 px thumbs, X runs 8, 128, 248, 368, then wraps back
                    // to 8 on the next row.
                    if (++currentColumn == _columns)
                    {
                        drawLocation.Y += _totalRowHeight;
                        drawLocation.X = MarginLeftEdge;
                        currentColumn = 0;
                    }
                }


                // Selection frames are drawn into the buffer as well. OnPaint draws them again
                // anyway, so a selection change shows even without a new pass.
                DrawSelectedThumbs(backBufferGraphics);

                _thumbRects = _lastDrawnThumbRects;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            finally
            {
                // The finally block disposes the current Graphics and releases the buffer mutex on
                // every path, the early returns included. It then lets the drawing loop run
                // another pass.
                if (backBufferGraphics != null)
                {
                    backBufferGraphics.Dispose();
                }
                _syncDisplayBufferAccess.ReleaseMutex();
                Log.Trace("Draw Collection Lock Release");

                _drawingEntered = false;
            }
        }

        /// <summary>
        /// Draws a 3 px dark orange frame on each recorded thumb whose photo is selected. It is
        /// called on the buffer at the end of a pass and on the screen in every OnPaint.
        /// </summary>
        private void DrawSelectedThumbs(Graphics g)
        {
            lock (_lastDrawnThumbRects)
            {
                int count = _lastDrawnThumbRects.Count;
                try
                {
                    for (int index = 0; index < count; index++)
                    {
                        ThumbPlacement thumbRect = _lastDrawnThumbRects[index];
                        if (SelectedPhotos.Contains(thumbRect.PhotoInfo))
                        {
                            DrawQuickThumbHighlight(g, thumbRect.Bounds);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }
            }
        }

        private void DrawQuickThumbHighlight(Graphics g, Rectangle rect)
        {
            g.DrawRectangle(_selectionColor, rect.X, rect.Y, rect.Width, rect.Height);
        }

        /// <summary>
        /// Finds a drawn thumb by the photo's full file path, not by reference. Returns -1 when
        /// none matches or when the lookup throws.
        /// </summary>
        private int IndexOfThumbPlacement(ThumbPlacement thumbPlacement)
        {
            try
            {
                // Get Filename support for selecting stacked photos
                lock (_lastDrawnThumbRects)
                {
                    for (int i = 0; i < _lastDrawnThumbRects.Count; i++)
                    {
                        if (thumbPlacement.PhotoInfo.FileInfo.FullName == _lastDrawnThumbRects[i].PhotoInfo.FileInfo.FullName)
                        {
                            return i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

            return -1;
        }

        /// <summary>
        /// Hit test in client coordinates over the thumbs of the current page. The first rectangle
        /// that contains the point wins; null means empty space or an error.
        /// </summary>
        public ThumbPlacement GetThumbImageAtLocation(int x, int y)
        {
            try
            {
                lock (_lastDrawnThumbRects)
                {
                    for (int i = 0; i < _lastDrawnThumbRects.Count; i++)
                    {
                        ThumbPlacement thumbPlacement = _lastDrawnThumbRects[i];
                        if (thumbPlacement.Bounds.Contains(x, y))
                        {
                            return thumbPlacement;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

            return null;
        }


        /// <summary>
        /// Moves from the last selected photo, counted in shown-photo order; Previous and Next wrap
        /// around, page moves clamp. For example, with 12 shown photos, 20 slots and photo 5
        /// selected, PageDown gives 11. With nothing selected, current starts at -1, so Next gives
        /// 0 and Previous wraps to 11. Returns null for an empty view, or for a single shown photo
        /// that is already selected.
        /// </summary>
        public PhotoInfo GetSpecialPositionPhoto(SelectedThumbPosition specialPosition, bool scrollView)
        {
            if (Photos == null)
                return null;

            int current;
            int pageSize = _rows * _columns;

            int count;
            if (_stackPhotos)
            {
                count = Photos.DisplayCount;
            }
            else
            {
                count = Photos.Count;
            }
            if (count == 0 || ((count == 1) && (SelectedPhotos.Count == 1)))
            {
                return null;
            }

            current = IndexOfLastSelectedPhoto();

            switch (specialPosition)
            {
                case SelectedThumbPosition.First:
                    {
                        current = 0;
                        break;
                    }

                case SelectedThumbPosition.Last:
                    {
                        // Last uses the displayed count, like the other moves.
                        current = count - 1;
                        break;
                    }

                case SelectedThumbPosition.Previous:
                    {
                        if (current - 1 < 0)
                        {
                            current = count - 1;
                        }
                        else
                        {
                            current--;
                        }
                        break;
                    }

                case SelectedThumbPosition.Next:
                    {
                        if (current + 1 > count - 1)
                        {
                            current = 0;
                        }
                        else
                        {
                            current++;
                        }
                        break;
                    }

                case SelectedThumbPosition.PageUp:
                    {
                        current = Math.Max(0, current - pageSize);
                        break;
                    }

                case SelectedThumbPosition.PageDown:
                    {
                        current = Math.Min(count - 1, current + pageSize);
                        break;
                    }
            }

            if (scrollView)
            {
                ScrollPhotoIntoView(current);
            }

            return Photos.ItemFromVisibleIndex(current);
        }


        /// <summary>
        /// A null photo leaves the selection as it is but still asks the handlers, with null. On a
        /// veto the old selection is restored and false is returned; otherwise true.
        /// </summary>
        public bool SetSingleSelectedPhoto(PhotoInfo photoInfo, bool notify)
        {
            // Handlers read the new selection (EditIcon enables OK from it), so it is replaced
            // before asking and put back on a veto.
            PhotoCollection previousSelection = new PhotoCollection(SelectedPhotos);
            if (photoInfo != null)
            {
                SelectedPhotos.Clear();
                SelectedPhotos.Add(photoInfo);
            }

            if (notify)
            {
                // Give parent a chance to veto
                if ((SelectionChanged != null) && !SelectionChanged(photoInfo))
                {
                    SelectedPhotos.Clear();
                    SelectedPhotos.AddRange(previousSelection);
                    InvalidateDisplay();
                    return false;
                }
            }

            InvalidateDisplay();
            return true;
        }

        public bool SetSingleSelectedPhoto(PhotoInfo photoInfo)
        {
            return SetSingleSelectedPhoto(photoInfo, true);
        }

        /// <summary>
        /// Takes an index in shown-photo order and makes its row the top row: index 13 with 4
        /// columns sets position 3. The first photo goes to the top and the last to Maximum.
        /// Nothing happens while the scroll bar is hidden.
        /// </summary>
        private void ScrollPhotoIntoView(int index)
        {
            if (scroll.Visible)
            {

                int displayCount;
                if (_stackPhotos)
                {
                    displayCount = Photos.DisplayCount;
                }
                else
                {
                    displayCount = Photos.Count;
                }
                 
                if (index == 0)
                {
                    scroll.Position = 0;
                }
                else if (index >= displayCount - 1)
                {
                    scroll.Position = scroll.Maximum;
                }
                else
                {
                    int position = index / _columns;
                    scroll.Position = position;
                }
                CalculateDisplayRange();
                InvalidateDisplay();
            }
        }

        /// <summary>
        /// Uses the most recently added selected photo and finds it with IndexOfVisible, so the
        /// result counts shown photos, as GetSpecialPositionPhoto does. Returns -1 when nothing is
        /// selected.
        /// </summary>
        private int IndexOfLastSelectedPhoto()
        {
            if (_selectedPhotosCollection.Count < 1)
            {
                return -1;
            }

            PhotoInfo photoInfo = _selectedPhotosCollection[_selectedPhotosCollection.Count - 1];
            return _photoCollection.IndexOfVisible(photoInfo);
        }



        private void PhotoArchive_QueryClear()
        {
            SelectNone();
        }


        /// <summary>
        /// Equal counts are taken to mean everything is already selected. Otherwise every entry in
        /// collection order is selected, hidden stack members included, and SelectionChanged is not
        /// raised.
        /// </summary>
        public void SelectAll()
        {
            if (Photos == null)
                return;

            if (SelectedPhotos.Count == Photos.Count) 
            {
                return;
            }

            _selectedPhotosCollection.Clear();
            for (int index = 0; index < _photoCollection.Count; index++)
            {
                _selectedPhotosCollection.Add(_photoCollection[index]);
            }

            InvalidateDisplay();
        }

        /// <summary>
        /// Tells the handlers with null before clearing. Their result is not used, so this cannot
        /// be vetoed.
        /// </summary>
        public void SelectNone()
        {
            if (Photos == null) return;

            if (SelectionChanged != null)
            {
                SelectionChanged(null);
            }

            _selectedPhotosCollection.Clear();
            InvalidateDisplay();
        }

        /// <summary>
        /// Recomputes the page from the current scroll position and asks for a redraw.
        /// </summary>
        private void scroll_ValueChanged(object sender, EventArgs e)
        {
            CalculateDisplayRange();
            InvalidateDisplay();
        }


        #endregion


        #region Background Drawing


        /// <summary>
        /// Does nothing while drawing is shutting down. A zero-height panel, or one no wider than
        /// the scroll bar, only marks redraw as not required. Otherwise a new 24-bit buffer the
        /// size of the panel replaces the old one under the buffer mutex, which paints and drawing
        /// passes also take. UpdateAll then recomputes the grid for the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (_shutdownBackgroundDrawing)
            {
                return;
            }

            base.OnSizeChanged(e);

            // Allocate a back buffer for drawing
            _controlHeight = this.Height;
            _controlWidth = this.Width;
            if (this.Height <= 0 || this.Width - scroll.Width <= 0) 
            {
                _redrawRequired = false;
                return;
            }

            _redrawRequired = true;
        
            _syncDisplayBufferAccess.WaitOne();   // Acquire a lock for large section


            Log.Trace("Thumb Resize Lock");

            BackgroundBuffer = new System.Drawing.Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);

            _syncDisplayBufferAccess.ReleaseMutex();

            Log.Trace("Thumb Resize Lock Release");

            UpdateAll();
        }

        public event StatusInfoChangedEventHandler StatusInfoChanged;
        public delegate void StatusInfoChangedEventHandler(string status);
        /// <summary>
        /// Builds a status line such as "Showing 12 matching photos (out of 500)", followed by the
        /// folder path in lower case when the collection is a folder. Without a collection, the
        /// application name is sent instead.
        /// </summary>
        private void UpdateStatus()
        {
            if (_shutdownBackgroundDrawing)
            {
                return;
            }

            if (this.Photos == null)
            {
                if (StatusInfoChanged != null)
                {
                    StatusInfoChanged(Application.ProductName);
                }
                return;
            }

            string status = "Showing " + this.Photos.Count + " matching photos (out of " + PhotoArchive.PhotoCount + ")";

            if (this.Photos is PhotoFolder)
            {
                PhotoFolder folder = (PhotoFolder)this.Photos;
                status = status + "   " + folder.Directory.ToLower();
            }

            if (StatusInfoChanged != null)
            {
                StatusInfoChanged(status);
            }
        }


        #region Quick Tooltip

        // Mouse Move
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // During a rubber-band drag, each move erases the old reversible frame by drawing it
            // again, then draws the new one. Otherwise a hover worker starts only when no
            // tracking, timer or worker is active and the mouse is over a thumb; the worker clears
            // _toolTipThread when it ends.
            Point point = new Point(e.X, e.Y);

            if (_draggingMouse)
            {
                if (_lastPoint.X != -1)
                {
                    DrawReversibleRectangle(_originalPoint, _lastPoint);
                }
                _lastPoint = point;
                DrawReversibleRectangle(_originalPoint, point);
                return;
            }

            // Initiate tooltip work
            if (_hoverTooltipTracking == false && _toolTipTimer == null && _toolTipThread == null)
            {

                _initialHoverPhoto = GetThumbImageAtLocation(e.X, e.Y);
                if (_initialHoverPhoto == null)
                {
                    return;
                }

                _hoverTooltipTracking = true;


                if (!_toolTipInfo.IsHandleCreated)
                {
                    // Reading Handle creates the tooltip window's handle, which the worker's later
                    // Invoke on it needs.
                    int handle = _toolTipInfo.Handle.ToInt32();
                }
                _toolTipInfo.Owner = App.Data.MainForm;




                // The worker runs DisplayToolTipThread off the UI thread, so the 500 ms hover
                // delay does not hold up input.
                _toolTipThread = new WorkerThread();
                _toolTipThread.Execute += new ExecuteEventHandler(DisplayToolTipThread);               
                _toolTipThread.ExecuteFailure += new ExecuteFailureEventHandler(_workerThread_ExecuteFailure);
                _toolTipThread.Start(true, ThreadPriority.Normal);

            }
        }

        private void _workerThread_ExecuteFailure(object sender, ExecuteFailureEventArgs e)
        {
            e.ToString();
        }

        /// <summary>
        /// After half a second, shows the tooltip only if the mouse is over a thumb with the same
        /// bounds as when tracking began; otherwise tracking just ends. Once shown, a timer checks
        /// every 200 ms, first after 1 ms, and hides the tooltip as soon as the mouse leaves that
        /// thumb.
        /// </summary>
        private void DisplayToolTipThread()
        {
            try{
                Thread.Sleep(500);

                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }

                Point mousePositionControl = UIThread.GetMousePosition(this);
           
                ThumbPlacement posibleHoverPhoto = GetThumbImageAtLocation(mousePositionControl.X, mousePositionControl.Y);
                if (posibleHoverPhoto != null && _initialHoverPhoto != null && posibleHoverPhoto.Bounds == _initialHoverPhoto.Bounds)
                {
                    // Offset title from center under first line of text in thumb area
                    int xScreen = _initialHoverPhoto.Bounds.Left + (_initialHoverPhoto.Bounds.Width / 2);
                    // The anchor is the thumb's horizontal centre, 9 px below its top edge. A
                    // thumb at left 8 that is 105 px wide is anchored at x 60.
                    Point yPointClient = new Point(xScreen, _initialHoverPhoto.Bounds.Top + MarginBetweenThumbImageAndText + 5);
                    Point yPointScreen = UIThread.ControlPointToScreen(this, yPointClient);


                    try
                    {

                        // Category names are joined with ", " and the trailing separator is cut
                        // off. A photo with no categories gets an empty third line.
                        string categoryLabel = "";
                        foreach (CategoryInfo categoryInfo in _initialHoverPhoto.PhotoInfo.Categories)
                        {
                            categoryLabel += categoryInfo.Name;
                            categoryLabel += ", ";
                        }
                        if (categoryLabel!= "")
                        {
                            categoryLabel = categoryLabel.Substring(0, categoryLabel.Length - 2); // strip trailing comma
                        }

                        // The second line is the date taken plus the rating, with "Star" for one
                        // and "Stars" for more, such as ", 3 Stars".
                        string ratingLabel = _initialHoverPhoto.PhotoInfo.DateTakenString;
                        if (_initialHoverPhoto.PhotoInfo.Rating > 0)
                        {
                            ratingLabel += ", " + _initialHoverPhoto.PhotoInfo.Rating + " Star";
                            if (_initialHoverPhoto.PhotoInfo.Rating > 1)
                            {
                                ratingLabel += "s";
                            }
                        }


                        // Invoke on the tooltip runs ShowToolTipUIThread on the thread that owns
                        // its handle and waits for it to finish.
                        _toolTipInfo.Invoke(new ToolTipUIThreadDelegate(ShowToolTipUIThread), new object[] { yPointScreen, _initialHoverPhoto.PhotoInfo.Name, ratingLabel, categoryLabel });
                        _lastHoverPhoto = _initialHoverPhoto;

                        TimerCallback callBack = new TimerCallback(TimerCallback_TooltipCancel);
                        // The timer runs until CancelToolTip disposes it; while it exists, no new
                        // hover tracking starts.
                        _toolTipTimer = new Timer(callBack, null, 1, 200);
                    }
                    catch (Exception ex)
                    {
                        Log.Exception(ex);
                    }
                }
                else
                {
                        _hoverTooltipTracking = false;
                }
            }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }
            finally
            {
                // The worker reference is cleared on every path, so the next mouse move can start
                // a new hover.
                _toolTipThread = null;
            }
        }


        delegate void ToolTipUIThreadDelegate(Point screenPoint, string message1, string message2, string message3);
        private void ShowToolTipUIThread(Point tooltipScreenPoint, string message1, string message2, string message3)
        {
            try
            {
                _toolTipInfo.Show(tooltipScreenPoint, message1, message2, message3);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any mouse position that is not over the same thumb bounds,
        /// empty space included, hides the tooltip.
        /// </summary>
        private void TimerCallback_TooltipCancel(Object state)
        {
            try
            {
                bool cancel = true;
                

                Point mousePositionControl = UIThread.GetMousePosition(this);
                ThumbPlacement posiblehoverPhoto = GetThumbImageAtLocation(mousePositionControl.X, mousePositionControl.Y); 
                if (posiblehoverPhoto != null && _lastHoverPhoto != null && posiblehoverPhoto.Bounds == _lastHoverPhoto.Bounds)
                {
                    cancel = false;
                }

                if (cancel)
                {
                    CancelToolTip();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Hides the tooltip through a UIThread helper, stops the check timer and ends tracking, so
        /// OnMouseMove can start the next hover. Dispose calls it too.
        /// </summary>
        private void CancelToolTip()
        {
            if (_toolTipInfo != null)
            {
                UIThread.SetControlVisible(_toolTipInfo, false);
            }
            if (_toolTipTimer != null)
            {
                _toolTipTimer.Dispose();
                _toolTipTimer = null;
            }
            _hoverTooltipTracking = false;
        }


        #endregion



        ////////////////////////////////

            protected void StartBackgroundDrawing()
        {
            // Starts at most one drawing thread, and only while redraw is enabled. The window
            // handle is created first because the thread marshals calls with Invoke. UpdateAll
            // runs before the thread starts, so its first pass sees current metrics and a pending
            // request.
            try
            {
                if ((_backgroundDrawingThread == null) && (_redrawEnabled))
                {
                    // Give the thread access to the handle
                    if (this.IsHandleCreated == false && this.IsDisposed == false)
                    {
                        this.CreateHandle();
                    }

                    ThreadStart start = new ThreadStart(BackgroundDrawingThread);
                    _backgroundDrawingThread = new Thread(start);

                    UpdateAll();

                    _backgroundDrawingThread.Priority = ThreadPriority.Normal;
                    _backgroundDrawingThread.Start();
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Turning redraw back on restarts the drawing thread; calling this while it is already on
        /// does nothing.
        /// </summary>
        public void EnableRedraw()
        {
            if (_redrawEnabled == false)
            {
                _redrawEnabled = true;
                StartBackgroundDrawing();
            }
        }

        /// <summary>
        /// Stops the drawing thread; OnPaint and UpdateAllSafe then do nothing until EnableRedraw.
        /// </summary>
        public void DisableRedraw()
        {
            _redrawEnabled = false;
            StopBackgroundDrawing();
        }

        /// <summary>
        /// Asks for a new drawing pass from any thread. The flag is set before the event, so the
        /// woken thread sees it. A pass already running checks the same flag after each thumb and
        /// drops its stale page.
        /// </summary>
        public void InvalidateDisplay()
        {
            _displayInvalidated = true;
            _displayInvalidatedEvent.Set();
        }

        /// <summary>
        /// Waits on the event until a redraw is requested, then runs passes for as long as requests
        /// keep coming. The flag is cleared before each pass, so a request made during a pass
        /// causes another one. Only when no request is left does it reset the event and have the UI
        /// thread invalidate the panel, so OnPaint copies the finished buffer. In design mode it
        /// returns at once.
        /// </summary>
        private void BackgroundDrawingThread()
        {
            try
            {
                if (ControlSystem.DesignMode)
                {
                    return;
                }

                while (_shutdownBackgroundDrawing == false)
                {
                    _displayInvalidatedEvent.WaitOne();
                    while (_displayInvalidated && _drawingEntered == false && _shutdownBackgroundDrawing == false)
                    {
                        // Remove the signal
                        lock (this)
                        {
                            _displayInvalidated = false;
                            // After the first completed pass, _thumbRects and _lastDrawnThumbRects
                            // are the same list, so this clear also empties the hit-test
                            // rectangles before they are rebuilt. The clear, each Add and the
                            // readers take the list's lock.
                            lock (_lastDrawnThumbRects)
                            {
                                _thumbRects.Clear();
                            }

                            Graphics g = null;

                            try
                            {
                                if (IsDisposed == false)
                                {
                                    // This Graphics is only used to clear the panel when nothing
                                    // can be drawn; thumbnails go to the buffer.
                                    g = this.CreateGraphics();
                                    DrawPhotoCollection(_first, _last, _thumbSize, this.BackColor, _redrawRequired, _rows, _columns, _totalThumbHeight, _photoCollection, _font, g);
                                }
                            }
                            finally
                            {
                                if (g != null)
                                {
                                    g.Dispose();
                                }
                            }
                        }
                    }

                    // Paint the whole thing in the UI thread for better stability
                    if (_displayInvalidated == false)
                    {
                        // After the reset, the next WaitOne blocks until InvalidateDisplay sets
                        // the event again.
                        _displayInvalidatedEvent.Reset();
                        if (this.InvokeRequired) // Avoid painting from the background thread
                        {
                            // Invoke waits for the UI thread, which only queues a paint through
                            // Invalidate.
                            Invoke((UIThread.Delegate)(this.InvalidateSafe));
                        }
                        else
                        {
                            this.InvalidateSafe();
                        }
                    }
                }

                // Cleared on a normal exit, so StartBackgroundDrawing can start a new thread.
                _backgroundDrawingThread = null;
            }
            catch (ThreadAbortException tae)
            {
            }
            catch (Exception ex)
            {
                Log.Exception(ex.ToString());
            }
        }

        private void InvalidateSafe()
        {
            this.Invalidate();  // actual paint
        }

        /// <summary>
        /// Sets the shutdown flag and the event so the loop can wake up and leave, then aborts the
        /// thread; the loop catches the abort exception. The flag is cleared afterwards so a later
        /// StartBackgroundDrawing works again.
        /// </summary>
        public void StopBackgroundDrawing()
        {
            try
            {
                while (_backgroundDrawingThread != null)
                {
                    _shutdownBackgroundDrawing = true; // flag that ends the thread
                    _displayInvalidatedEvent.Set();
                    _backgroundDrawingThread.Abort();
                    _backgroundDrawingThread = null;
                }
                _shutdownBackgroundDrawing = false;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        #endregion

        #region Mouse Handling

        /// <summary>
        /// ControlPaint.DrawReversibleFrame works in screen coordinates and inverts the screen, so
        /// drawing the same frame twice erases it; that is why callers redraw the last frame before
        /// the new one. The points are normalized so width and height are never negative, whichever
        /// way the user drags.
        /// </summary>
        private void DrawReversibleRectangle(Point p1, Point p2)
        {
            // Convert the points to screen coordinates.
            p1 = this.PointToScreen(p1);
            p2 = this.PointToScreen(p2);

            // Normalize the rectangle.
            if (p1.X < p2.X)
            {
                _lastSelectionRect.X = p1.X;
                _lastSelectionRect.Width = p2.X - p1.X;
            }
            else
            {
                _lastSelectionRect.X = p2.X;
                _lastSelectionRect.Width = p1.X - p2.X;
            }
            if (p1.Y < p2.Y)
            {
                _lastSelectionRect.Y = p1.Y;
                _lastSelectionRect.Height = p2.Y - p1.Y;
            }
            else
            {
                _lastSelectionRect.Y = p2.Y;
                _lastSelectionRect.Height = p1.Y - p2.Y;
            }

            // Draw the reversible frame.
            ControlPaint.DrawReversibleFrame(_lastSelectionRect, Color.DarkBlue, FrameStyle.Dashed);
        }

        /// <summary>
        /// Asks the handlers first; a veto leaves the selection unchanged.
        /// </summary>
        private void AddPhotoToSelection(PhotoInfo photoInfo)
        {
            if ((SelectionChanged != null) && !SelectionChanged(photoInfo))
            {
                return;
            }

            _selectedPhotosCollection.Add(photoInfo);
            InvalidateDisplay();
        }

        /// <summary>
        /// The handlers are asked before the removal, with the most recently selected photo or
        /// null, not with the photo being removed. A veto keeps the photo selected.
        /// </summary>
        private void RemovePhotoFromSelection(PhotoInfo photoInfo)
        {
            if (SelectionChanged != null)
            {
                bool accepted;
                if (_selectedPhotosCollection.Count > 0)
                {
                    accepted = SelectionChanged(_selectedPhotosCollection[_selectedPhotosCollection.Count - 1]);
                }
                else
                {
                    accepted = SelectionChanged(null);
                }
                if (!accepted)
                {
                    return;
                }
            }

            if (_selectedPhotosCollection.Contains(photoInfo))
            {
                _selectedPhotosCollection.Remove(photoInfo);
            }
            InvalidateDisplay();
        }

        /// <summary>
        /// Used for control-click on a thumb.
        /// </summary>
        private void TogglePhotoSelection(PhotoInfo photoInfo)
        {
            if (_selectedPhotosCollection.Contains(photoInfo))
            {
                RemovePhotoFromSelection(photoInfo);
                return;
            }

            AddPhotoToSelection(photoInfo);
        }

        /// <summary>
        /// Replaces the selection with the run between the clicked photo and the nearest selected
        /// one, looking forward first, in raw collection order. With index 7 selected, a click on 3
        /// selects 3 to 7. With index 1 selected, a click on 5 finds nothing ahead and selects 1 to
        /// 5. With nothing selected, everything from 0 to the clicked photo is selected, and
        /// clicking a photo that is already selected leaves only that one.
        /// </summary>
        private void AddShiftKeySelectionList(PhotoInfo photoInfo)
        {
            int firstIndex = -1;
            int lastIndex = -1;
            int clickedIndex = -1;

            if ((SelectionChanged != null) && !SelectionChanged(photoInfo))
            {
                return;
            }

            if (_selectedPhotosCollection.Count == 0)
            {
                // Select everything up to the clicked photo
                lastIndex = _photoCollection.IndexOf(photoInfo);
                for (int i = 0; i <= lastIndex; i++)
                {
                    _selectedPhotosCollection.Add(_photoCollection[i]);
                }
            }
            else
            {
                clickedIndex = _photoCollection.IndexOf(photoInfo);

                // Look for a selected photo after the clicked one
                for (int i = clickedIndex; i < _photoCollection.Count; i++)
                {
                    if (_selectedPhotosCollection.Contains(_photoCollection[i]))
                    {
                        _selectedPhotosCollection.Clear();
                        lastIndex = i;
                        for (int j = clickedIndex; j <= lastIndex; j++)
                        {
                            _selectedPhotosCollection.Add(_photoCollection[j]);
                        }
                    }
                    if (lastIndex != -1)
                    {
                        break;
                    }
                }

                // Otherwise look for a selected photo before the clicked one
                if (lastIndex == -1)
                {
                    for (int i = clickedIndex; i >= 0; i--)
                    {
                        if (_selectedPhotosCollection.Contains(_photoCollection[i]))
                        {
                            _selectedPhotosCollection.Clear();
                            firstIndex = i;
                            for (int j = firstIndex; j <= clickedIndex; j++)
                            {
                                _selectedPhotosCollection.Add(_photoCollection[j]);
                            }
                        }
                        if (firstIndex != -1)
                        {
                            break;
                        }
                    }
                }
            }

            InvalidateDisplay();
        }

        /// <summary>
        /// The event carries no position, so the cursor's screen position is turned into client
        /// coordinates. The buffer mutex is held while ThumbDoubleClick runs, so the drawing thread
        /// waits until the handler returns. Any rubber-band clip is released first.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                _syncDisplayBufferAccess.WaitOne();

                Point screenPoint = Cursor.Position;
                Point clientPoint = this.PointToClient(screenPoint);
                ThumbPlacement thumbPlacement = GetThumbImageAtLocation(clientPoint.X, clientPoint.Y);
                if (thumbPlacement != null && ThumbDoubleClick != null)
                {
                    ReleaseMouse();
                    ThumbDoubleClick(thumbPlacement.PhotoInfo);
                }
            }
            finally
            {
                _syncDisplayBufferAccess.ReleaseMutex();
            }
        }

        /// <summary>
        /// Left click on a thumb: Control toggles it, Shift extends a range, and a plain click
        /// makes it the only selection and starts a drag. Left click on empty space starts a rubber
        /// band. Right click on a thumb selects it unless it is already selected, then raises
        /// RightClick; on empty space it shows a menu for sorting and selecting.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                this.Focus();

                ThumbPlacement thumbPlacement = GetThumbImageAtLocation(e.X, e.Y);

                if (e.Button == MouseButtons.Left)
                {
                    if (thumbPlacement != null)
                    {
                        if ((ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            TogglePhotoSelection(thumbPlacement.PhotoInfo);
                        }
                        else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            AddShiftKeySelectionList(thumbPlacement.PhotoInfo);
                        }
                        else
                        {
                            // Drag the whole selection when the clicked photo is part of it
                            PhotoCollection photos;
                            if (SelectedPhotos.Contains(thumbPlacement.PhotoInfo))
                            {
                                // The drag set is taken before SetSingleSelectedPhoto narrows the
                                // selection, so dragging one of several selected photos still
                                // carries them all.
                                photos = new PhotoCollection(SelectedPhotos);
                            }
                            else
                            {
                                photos = new PhotoCollection();
                                photos.Add(thumbPlacement.PhotoInfo);
                            }

                            // A vetoed selection cancels the drag as well.
                            if (!SetSingleSelectedPhoto(thumbPlacement.PhotoInfo))
                            {
                                return;
                            }

                            // The data object carries the full paths as a standard file drop, and
                            // the PhotoCollection itself keyed by its type name.
                            string[] dragDropString = new string[photos.Count];
                            for (int i = 0; i < photos.Count; i++)
                            {
                                PhotoInfo draggingPhotoInfo = photos[i];
                                dragDropString[i] = draggingPhotoInfo.FileInfo.FullName;
                            }

                            DataFormats.Format dataFormat = DataFormats.GetFormat(DataFormats.FileDrop);
                            DataObject dataObject = new DataObject();

                            dataObject.SetData(dataFormat.Name, dragDropString);
                            dataObject.SetData(typeof(PhotoCollection).ToString(), photos);

                            _dragSource = _photoCollection.Name;
                            LastPhotoClicked = thumbPlacement.PhotoInfo;

                            // DoDragDrop returns only when the drag ends.
                            this.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
                        }
                    }
                    else
                    {
                        // Start a rubber band selection
                        _lastSelectionRect = new Rectangle(e.X, e.Y, 0, 0);
                        // A plain click on empty space clears the selection at once; OnMouseUp
                        // then builds the new selection from the frame.
                        SelectedPhotos.Clear();
                        _draggingMouse = true;
                        _originalPoint.X = e.X;
                        _originalPoint.Y = e.Y;
                        _lastPoint.X = -1;
                        _lastPoint.Y = -1;

                        // Keep the cursor inside the thumbnail area while dragging
                        Size clipSize = new Size(this.ClientSize.Width + 1, this.ClientSize.Height + 1);
                        if (scroll.Visible)
                        {
                            clipSize.Width -= scroll.Width;
                        }
                        Cursor.Clip = new Rectangle(this.PointToScreen(new Point(0, 0)), clipSize);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (thumbPlacement != null)
                    {
                        // A right click inside an existing selection keeps it. Elsewhere the
                        // clicked photo becomes the only selection, and a veto stops RightClick
                        // from being raised.
                        if (!SelectedPhotos.Contains(thumbPlacement.PhotoInfo) && !SetSingleSelectedPhoto(thumbPlacement.PhotoInfo))
                        {
                            return;
                        }

                        LastPhotoClicked = thumbPlacement.PhotoInfo;
                        if (RightClick != null)
                        {
                            ReleaseMouse();
                            RightClick(thumbPlacement.PhotoInfo, e);
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        // The menu is rebuilt on every right click, and the current sort field and
                        // order of the archive's query items are shown checked. Date Changed has
                        // no case below, so no item is checked while sorting by it.
                        ContextMenu contextMenu = new ContextMenu();

                        MenuItem selectAllItem = new MenuItem();
                        selectAllItem.Text = "Select &All";
                        selectAllItem.Click += new EventHandler(contextMenuItem_SelectAll_Click);

                        MenuItem selectNoneItem = new MenuItem();
                        selectNoneItem.Text = "Select &None";
                        selectNoneItem.Click += new EventHandler(contextMenuItem_SelectNone_Click);

                        MenuItem sortByItem = new MenuItem();
                        sortByItem.Text = "&Sort By";

                        MenuItem sortOrderItem = new MenuItem();
                        sortOrderItem.Text = "Sort &Order";

                        contextMenu.MenuItems.Add(0, sortByItem);
                        contextMenu.MenuItems.Add(1, sortOrderItem);
                        contextMenu.MenuItems.Add(2, selectAllItem);
                        contextMenu.MenuItems.Add(3, selectNoneItem);

                        MenuItem dateTakenItem = new MenuItem();
                        dateTakenItem.Text = "&Date Taken";
                        dateTakenItem.Click += new EventHandler(contextMenuItem_SortDateTaken_Click);

                        MenuItem dateChangedItem = new MenuItem();
                        dateChangedItem.Text = "Dat&e Changed";
                        dateChangedItem.Click += new EventHandler(contextMenuItem_SortDateChanged_Click);

                        MenuItem captionItem = new MenuItem();
                        captionItem.Text = "&Caption";
                        captionItem.Click += new EventHandler(contextMenuItem_SortCaption_Click);

                        MenuItem ratingItem = new MenuItem();
                        ratingItem.Text = "&Rating";
                        ratingItem.Click += new EventHandler(contextMenuItem_SortRating_Click);

                        MenuItem fileFormatItem = new MenuItem();
                        fileFormatItem.Text = "File Forma&t";
                        fileFormatItem.Click += new EventHandler(contextMenuItem_SortFileFormat_Click);

                        MenuItem fileNameItem = new MenuItem();
                        fileNameItem.Text = "&Filename";
                        fileNameItem.Click += new EventHandler(contextMenuItem_SortFilename_Click);

                        MenuItem fileSizeItem = new MenuItem();
                        fileSizeItem.Text = "File &Size";
                        fileSizeItem.Click += new EventHandler(contextMenuItem_SortFileSize_Click);

                        MenuItem megapixelsItem = new MenuItem();
                        megapixelsItem.Text = "&Megapixels";
                        megapixelsItem.Click += new EventHandler(contextMenuItem_SortMegapixels_Click);

                        MenuItem cameraItem = new MenuItem();
                        cameraItem.Text = "C&amera Model Name";
                        cameraItem.Click += new EventHandler(contextMenuItem_SortCamera_Click);

                        sortByItem.MenuItems.Add(0, dateTakenItem);
                        sortByItem.MenuItems.Add(1, dateChangedItem);
                        sortByItem.MenuItems.Add(2, captionItem);
                        sortByItem.MenuItems.Add(3, ratingItem);
                        sortByItem.MenuItems.Add(4, fileFormatItem);
                        sortByItem.MenuItems.Add(5, fileNameItem);
                        sortByItem.MenuItems.Add(6, fileSizeItem);
                        sortByItem.MenuItems.Add(7, megapixelsItem);
                        sortByItem.MenuItems.Add(8, cameraItem);

                        MenuItem ascendingItem = new MenuItem();
                        ascendingItem.Text = "&Ascending";
                        ascendingItem.Click += new EventHandler(menuItem_SortOrder_Ascending_Click);

                        MenuItem descendingItem = new MenuItem();
                        descendingItem.Text = "Desce&nding";
                        descendingItem.Click += new EventHandler(menuItem_SortOrder_Descending_Click);

                        sortOrderItem.MenuItems.Add(0, ascendingItem);
                        sortOrderItem.MenuItems.Add(1, descendingItem);

                        switch (PhotoArchive.QueryItems.SortField)
                        {
                            case SortField.FileName:
                                fileNameItem.Checked = true;
                                break;
                            case SortField.DateTaken:
                                dateTakenItem.Checked = true;
                                break;
                            case SortField.FileSize:
                                fileSizeItem.Checked = true;
                                break;
                            case SortField.Caption:
                                captionItem.Checked = true;
                                break;
                            case SortField.Model:
                                cameraItem.Checked = true;
                                break;
                            case SortField.Format:
                                fileFormatItem.Checked = true;
                                break;
                            case SortField.Megapixels:
                                megapixelsItem.Checked = true;
                                break;
                            case SortField.Rating:
                                ratingItem.Checked = true;
                                break;
                        }

                        switch (PhotoArchive.QueryItems.SortOrder)
                        {
                            case PhotoSortOrder.Ascending:
                                ascendingItem.Checked = true;
                                break;
                            case PhotoSortOrder.Descending:
                                descendingItem.Checked = true;
                                break;
                        }

                        Point menuLocation = new Point(e.X, e.Y);
                        contextMenu.Show(this, menuLocation);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }


        /// <summary>
        /// Ends a rubber-band drag: erases the frame, lifts the cursor clip and tests the frame
        /// against a copy of the drawn thumbs taken under the list's lock. Control removes the
        /// photos it touches from the selection, Shift adds them, and no modifier replaces the
        /// selection with them. The handlers are then told with null, and their result is not used
        /// here.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool invalidate = false;
            if (_draggingMouse == true)
            {
                ReleaseMouse();

                // Erase Box
                if (_lastPoint.X != -1)
                {
                    DrawReversibleRectangle(_originalPoint, _lastPoint);
                }
                _lastPoint.X = -1;
                _lastPoint.Y = -1;
                _originalPoint.X = -1;
                _originalPoint.Y = -1;

                ThumbPlacement[] lastDrawnThumbRects;
                lock (_lastDrawnThumbRects)
                {
                    lastDrawnThumbRects = _lastDrawnThumbRects.ToArray();
                }
                int count = lastDrawnThumbRects.Length;
                // DrawReversibleRectangle stored the frame in screen coordinates, so its corner is
                // turned back into client coordinates to match the thumb bounds.
                Rectangle selectionRect = new Rectangle(this.PointToClient(_lastSelectionRect.Location), _lastSelectionRect.Size);
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    for (int i = 0; i < count; i++)
                    {
                        ThumbPlacement thumbPlacement = lastDrawnThumbRects[i];
                        if (selectionRect.IntersectsWith(thumbPlacement.Bounds))
                        {
                            if (SelectedPhotos.Contains(thumbPlacement.PhotoInfo))
                            {
                                SelectedPhotos.Remove(thumbPlacement.PhotoInfo);
                                invalidate = true;
                            }
                        }
                    }
                }
                else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    for (int i = 0; i < count; i++)
                    {
                        ThumbPlacement thumbPlacement = lastDrawnThumbRects[i];
                        if (selectionRect.IntersectsWith(thumbPlacement.Bounds))
                        {
                            if (!SelectedPhotos.Contains(thumbPlacement.PhotoInfo))
                            {
                                SelectedPhotos.Add(thumbPlacement.PhotoInfo);
                                invalidate = true;
                            }
                        }
                    }
                }
                else
                {
                    // Without a modifier the selection is rebuilt from the frame, so invalidate is
                    // set even when nothing is hit.
                    SelectedPhotos.Clear();
                    invalidate = true;
                    for (int i = 0; i < count; i++)
                    {
                        ThumbPlacement thumbPlacement = lastDrawnThumbRects[i];
                        if (selectionRect.IntersectsWith(thumbPlacement.Bounds))
                        {
                            if (!SelectedPhotos.Contains(thumbPlacement.PhotoInfo))
                            {
                                SelectedPhotos.Add(thumbPlacement.PhotoInfo);
                            }
                        }
                    }
                }
            }
            if (invalidate)
            {
                if (SelectionChanged != null)
                {
                    SelectionChanged(null);
                }
                InvalidateDisplay();
            }
        }

        /// <summary>
        /// Ends the rubber-band state and lifts the cursor clip set in OnMouseDown by clipping to
        /// the whole primary screen.
        /// </summary>
        protected void ReleaseMouse()
        {
            _draggingMouse = false;
            Cursor.Clip = Screen.PrimaryScreen.Bounds;
        }

        #endregion



        #region Generation / Deconstruction

        /// <summary>
        /// The drawing thread is stopped before anything it uses is released. Then the font and the
        /// base control are disposed, followed by the buffer and the tooltip timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            StopBackgroundDrawing();
            if (disposing && _font != null)
            {
                _font.Dispose();
            }

            base.Dispose(disposing);

            if (BackgroundBuffer != null)
            {
                BackgroundBuffer.Dispose();
            }

            CancelToolTip();

        }

        #endregion

        // Supports rounded corners
        public static void DrawRoundedCorners(Graphics g, Point location, Size size, Color backColor)
        {
            // Static helper that rounds the corners of a rectangle at location and size. Short
            // light gray strokes are drawn two pixels in from each corner, then the three corner
            // pixels are painted in the background colour. Width and height are reduced by one
            // first, so the coordinates address the last pixel inside. The pens are disposed on
            // every path.
            Pen pen = null;
            Pen bkpen = null;

            try
            {
                pen = new Pen(Color.LightGray);
                bkpen = new Pen(backColor);

                size.Width = size.Width - 1;
                size.Height = size.Height - 1;
                Point[] upperLeft = { new Point(location.X, location.Y + 1), 
                             new Point(location.X, location.Y), 
                             new Point(location.X + 1, location.Y)};


                Point[] upperRight = {new Point(location.X + size.Width - 1, location.Y), 
                             new Point(location.X +size.Width, location.Y), 
                             new Point(location.X + size.Width, location.Y+1)};

                Point[] lowerRight = { new Point(location.X + size.Width, location.Y + size.Height - 1), 
                             new Point(location.X + size.Width, location.Y + size.Height), 
                             new Point(location.X + size.Width - 1, location.Y + size.Height)};

                Point[] lowerLeft = {new Point(location.X + 1, location.Y + size.Height), 
                             new Point(location.X, location.Y + size.Height), 
                             new Point(location.X, location.Y + size.Height - 1)};

                g.DrawLine(pen, location.X, location.Y + 2, location.X, location.Y + 1);
                g.DrawLine(pen, location.X + 2, location.Y, location.X + 1, location.Y);
                g.DrawLine(pen, location.X + size.Width, location.Y + 2, location.X + size.Width, location.Y + 1);
                g.DrawLine(pen, location.X + size.Width - 2, location.Y, location.X + size.Width - 1, location.Y);
                g.DrawLine(pen, location.X + size.Width - 2, location.Y + size.Height, location.X + size.Width - 1, location.Y + size.Height);
                g.DrawLine(pen, location.X + size.Width, location.Y + size.Height - 2, location.X + size.Width, location.Y + size.Height - 1);
                g.DrawLine(pen, location.X + 2, location.Y + size.Height, location.X + 1, location.Y + size.Height);
                g.DrawLine(pen, location.X, location.Y + size.Height - 2, location.X, location.Y + size.Height - 1);
                // corners

                g.DrawLines(bkpen, upperLeft);
                g.DrawLines(bkpen, upperRight);
                g.DrawLines(bkpen, lowerRight);
                g.DrawLines(bkpen, lowerLeft);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            finally
            {
                if (pen != null)
                {
                    pen.Dispose();
                }
                if (bkpen != null)
                {
                    bkpen.Dispose();
                }
            }
        }

        #endregion

        #region Drag Handlers

        /// <summary>
        /// Table view refuses every drop. Otherwise ThumbBrowserDragEventArgs decides whether the
        /// drag is allowed here, and an allowed drag shows all effects.
        /// </summary>
        private void ThumbBrowser_DragOver(object sender, DragEventArgs e)
        {
            if (_displayDetail == Normero.PhotoFinale.Base.DisplayDetail.TableView)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            ThumbBrowserDragEventArgs argument = new ThumbBrowserDragEventArgs(this, e);
            if (argument.OperationAllowed == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.All;
        }


        /// <summary>
        /// A dropped category goes to the whole selection when the target photo is selected.
        /// Otherwise it goes to the target alone or, if the target is stacked, to every photo in
        /// its stack. Dropped photos, after confirmation, form a new stack with an unstacked target
        /// or join the target's stack, and the top of that stack becomes the only selection. The
        /// collection is synced at the end.
        /// </summary>
        private void ThumbBrowser_DragDrop(object sender, DragEventArgs e)
        {
            if (_displayDetail == Normero.PhotoFinale.Base.DisplayDetail.TableView)
            {
                return;
            }

            ThumbBrowserDragEventArgs argument = new ThumbBrowserDragEventArgs(this, e);
            if (argument.OperationAllowed == false)
            {
                return;
            }

            if (argument.DraggingCategory)
            {
                if (SelectedPhotos.Contains(argument.TargetPhoto.PhotoInfo))
                {
                    this.SelectedPhotos.AddCategory(argument.SourceCategory);
                }
                else
                {
                    if (argument.TargetPhoto.PhotoInfo.StackId == 0)
                    {
                        argument.TargetPhoto.PhotoInfo.AddCategory(argument.SourceCategory.Id);
                    }
                    else
                    {
                        PhotoCollection photosInStack = PhotoArchive.GetStackPhotos(argument.TargetPhoto.PhotoInfo.StackId);
                        photosInStack.AddCategory(argument.SourceCategory);
                    }
                }
            }

            if (argument.DraggingPhotos)
            {

                DialogResult reply = MessageBox.Show(this, "Group these photos together as a stack?  They can be unstacked later.", "Stack Photos", MessageBoxButtons.OKCancel);
                if (reply != DialogResult.OK)
                {
                    return;
                }


                int stackId;
                if (argument.TargetPhoto.PhotoInfo.StackId == 0)
                {
                    stackId = PhotoArchive.CreateStack(argument.SourcePhotos);
                    if (!SelectedPhotos.Contains(argument.TargetPhoto.PhotoInfo))
                    {
                        PhotoArchive.AddPhotosToStack(stackId, argument.TargetPhoto.PhotoInfo, false);
                    }
                }
                else
                {
                    stackId = argument.TargetPhoto.PhotoInfo.StackId;
                    PhotoArchive.AddPhotosToStack(stackId, argument.SourcePhotos, true);
                }


                SelectedPhotos.Clear();
                SelectedPhotos.Add(PhotoArchive.GetTopOfStack(stackId));

                InvalidateDisplay();
            }

            Photos.Sync();
        }


        /// <summary>
        /// Stacks the current selection once the stack command is available and the user confirms,
        /// then selects only the stack's top photo.
        /// </summary>
        public void CreateStack()
        {
            StackItemsCommand stackItemsCommand = new StackItemsCommand();
            if (!App.Command.Available(stackItemsCommand)) 
            {
                return;
            }

            DialogResult reply = MessageBox.Show(this, "Group these photos together as a stack?  They can be unstacked later.", "Stack Photos", MessageBoxButtons.OKCancel);
            if (reply != DialogResult.OK)
            {
                return;
            }

            int stackId = PhotoArchive.CreateStack(SelectedPhotos);
            SelectedPhotos.Clear();
            SelectedPhotos.Add(PhotoArchive.GetTopOfStack(stackId));
            InvalidateDisplay();
        }


        /// <summary>
        /// Unstacks the selected photos after confirmation; the selection itself stays as it is.
        /// </summary>
        public void RemoveStack()
        {
            DialogResult reply = MessageBox.Show(this, "Unstack the selected photos?", "Stack Photos", MessageBoxButtons.OKCancel);
            if (reply != DialogResult.OK)
            {
                return;
            }

            PhotoArchive.RemoveStackPhotos(SelectedPhotos);
            InvalidateDisplay();
        }

        #endregion

        #region Events

        /// <summary>
        /// Reassigning the archive's query items reloads the view through the Photos setter, even
        /// when it is the same object.
        /// </summary>
        private void PhotoArchive_QueryEnd()
        {
            Photos = PhotoArchive.QueryItems;
        }


        /// <summary>
        /// Any added, removed or renamed item rebuilds the metrics, the scroll range and the page.
        /// </summary>
        private void Events_ItemAdded(PhotoCollection sender, PhotoInfo photoInfo)
        {
            UpdateAllSafe();
        }

        private void Events_ItemRemoved(PhotoCollection sender, PhotoInfo photoInfo)
        {
            UpdateAllSafe();
        }

        private void Events_ItemRenamed(PhotoCollection sender, PhotoInfo photoInfo)
        {
            UpdateAllSafe();
        }


        /// <summary>
        /// Copies the collection's sort onto the list view header, casting the order by its numeric
        /// value, and marks the column whose SortField matches. Reading ListViewControl creates the
        /// list view if needed, so _listViewControl is set by the next line. Table view is
        /// repopulated; the grid gets a full update.
        /// </summary>
        private void Events_SortOrderChanged(PhotoCollection sender)
        {
            ListViewControl.SortOrder = (System.Windows.Forms.SortOrder)sender.SortOrder;
            _listViewControl.Sorting = (System.Windows.Forms.SortOrder)sender.SortOrder;

            foreach (ThumbBrowserColumnHeader columnHeader in _listViewControl.Columns)
            {
                if (columnHeader.SortField == sender.SortField)
                {
                    ListViewControl.SetSortColumnIndex(columnHeader.Index);
                }
            }


            if (DisplayDetail == Normero.PhotoFinale.Base.DisplayDetail.TableView)
            {
                PopulateTableView();
            }
            else
            {
                UpdateAllSafe();
            }
        }

        private void PhotoArchive_DateRangeChanged()
        {
            UpdateAllSafe();
        }

        /// <summary>
        /// Each header click flips the sort order, even when it also switches to a new column. Both
        /// choices are saved to config before the query items are sorted.
        /// </summary>
        private void _listViewControl_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                if (PhotoArchive.QueryItems == null)
                {
                    return;
                }

                if (e.Column < 0)
                {
                    return;
                }

                ThumbBrowserColumnHeader columnHeader = (ThumbBrowserColumnHeader)_listViewControl.Columns[e.Column];
                PhotoSortOrder sortOrder;
                if (PhotoArchive.QueryItems.SortOrder == PhotoSortOrder.Ascending)
                {
                    sortOrder = PhotoSortOrder.Descending;
                }
                else
                {
                    sortOrder = PhotoSortOrder.Ascending;
                }

                Config.SetValue("SortOrder", (int)sortOrder);
                PhotoArchive.QueryItems.SortOrder = sortOrder;

                if (columnHeader.SortField != PhotoArchive.QueryItems.SortField)
                {
                    Config.SetValue("SortField", (int)columnHeader.SortField);
                    PhotoArchive.QueryItems.SortField = columnHeader.SortField;
                }



                PhotoArchive.QueryItems.Sort();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// MultiSelect is off, so the first selected virtual index is the row. It indexes Photos
        /// directly, and that photo becomes the only selection unless a handler vetoes.
        /// </summary>
        private void _listViewControl_SelectionChanged(object sender, EventArgs e)
        {            
            try
            {
                if (ListViewControl.SelectedVirtualItems.Count == 0) 
                {
                    return;
                }

                // There can only be one selected when mode is set as MultiSelect = false
                int selectedIndex = (int)ListViewControl.SelectedVirtualItems[0];

                // The photoInfo index returned is based on the listview SortOrder index
                PhotoInfo photoInfo = Photos[selectedIndex];

                SetSingleSelectedPhoto(photoInfo);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Right click offers copying the selected row, or all rows, as tab-separated text. Left
        /// click starts a drag of the selected row's photo with the same kind of data object the
        /// grid builds.
        /// </summary>
        private void _listViewControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.Focus(); 

                if (e.Button == MouseButtons.Right)
                {
                    ContextMenu contextMenu = new ContextMenu();

                    MenuItem menuItem = new MenuItem();
                    menuItem.Text = "Copy Text Selected Item";
                    menuItem.Click += new EventHandler(contextMenuItem_CopyTextItem_Click);
                    contextMenu.MenuItems.Add(menuItem);

                    menuItem = new MenuItem();
                    menuItem.Text = "Copy Text All Table Items";
                    menuItem.Click += new EventHandler(contextMenuItem_CopyText_Click);
                    contextMenu.MenuItems.Add(menuItem);

                    Point menuLocation = new Point(e.X, e.Y);
                    contextMenu.Show(this, menuLocation);
                }

                if (e.Button == MouseButtons.Left)
                {
                    if (ListViewControl.SelectedVirtualItems.Count == 0) 
                    {
                        return;
                    }

                    // There can only be one selected when mode is set as MultiSelect = false
                   int selectedIndex = (int)ListViewControl.SelectedVirtualItems[0];

                   // Use the index to fetch the underlying PhotoInfo
                  PhotoInfo photoInfo = Photos[selectedIndex];

                  // Copy photo to new collection
                  PhotoCollection photos = new PhotoCollection();
                  photos.Add(photoInfo); // Single photo selection

                  string[] dragDropString = new string[photos.Count];
                  for (int i = 0; i < photos.Count; i++)
                  {
                      PhotoInfo draggingPhotoInfo = photos[i];
                      dragDropString[i] = draggingPhotoInfo.FileInfo.FullName;
                  }


                  // Build a data object carrying the file names and the photo collection
                  DataFormats.Format dataFormat = DataFormats.GetFormat(DataFormats.FileDrop);
                  DataObject dataObject = new DataObject();

                  dataObject.SetData(dataFormat.Name, dragDropString);
                  dataObject.SetData(typeof(PhotoCollection).ToString(), photos);

                  // The drag source and the last clicked photo are recorded, as for a drag in the
                  // grid.
                  _dragSource = _photoCollection.Name;
                  LastPhotoClicked = photoInfo;

                  _listViewControl.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }

        }

        /// <summary>
        /// Supplies the text for virtual row item and column subItem; the cases follow the column
        /// order built in ListViewControl. Row numbers index the collection directly, so hidden
        /// stack members appear as rows. Any failure gives an empty cell.
        /// </summary>
        private void listViewControl_QueryItemText(int item, int subItem, out string text)
        {
            try
            {
                PhotoInfo photoInfo = _photoCollection[item];
                switch (subItem)
                {
                    case 0:
                        text = photoInfo.FileName; break;
                    case 1:
                        text = photoInfo.DateTakenString; break;
                    case 2:
                        text = photoInfo.DimensionsString; break;
                    case 3:
                        text = photoInfo.FileSizeString; break;
                    case 4:
                        text = photoInfo.MegaPixelsString; break;                  
                    case 5:
                        text = photoInfo.FocalLengthString; break;
                    case 6:
                        text = photoInfo.ExposureTimeString; break;                    
                    case 7:
                        text = photoInfo.Model; break;
                    case 8:
                        text = photoInfo.Make; break;
                    default:
                        text = ""; break;
                }
            }
            catch (Exception ex)
            {
                text = "";
                Log.Exception(ex);
            }
        }

        #endregion


        #region Table View

        /// <summary>
        /// Sets the virtual row count to the whole collection, hides the list when there is no
        /// collection, and marks the sort column. No column carries the FileName field, so that
        /// sort is shown on the Name column, which carries Caption.
        /// </summary>
        private void PopulateTableView()
        {
            try
            {
                if (_photoCollection == null)
                {
                    ListViewControl.Visible = false;
                    return;
                }

                ListViewControl.Visible = true;

                ListViewControl.VirtualItemCount = _photoCollection.Count;
                ListViewControl.SortOrder = (System.Windows.Forms.SortOrder)Photos.SortOrder;

                SortField sortField = _photoCollection.SortField;
                if (sortField == SortField.FileName) sortField = SortField.Caption;

                foreach (ThumbBrowserColumnHeader columnHeader in _listViewControl.Columns)
                {
                    if (columnHeader.SortField == sortField)
                    {
                        _listViewControl.SetSortColumnIndex(columnHeader.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Copies the selected row as one tab-separated line.
        /// </summary>
        private void contextMenuItem_CopyTextItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ListViewControl.SelectedVirtualItems.Count == 0)
                {
                    return;
                }

                int selectedIndex = (int)ListViewControl.SelectedVirtualItems[0];
                PhotoInfo photoInfo = Photos[selectedIndex];

                StringBuilder clipText = new StringBuilder();
                BuildItemText(clipText, photoInfo);

                Clipboard.SetDataObject(clipText.ToString());
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }


        /// <summary>
        /// Copies every row, but skips hidden stack members while stacks are shown, although the
        /// table itself lists them.
        /// </summary>
        private void contextMenuItem_CopyText_Click(object sender, EventArgs e)
        {
            try {
                if (Photos == null)
                {
                    return;
                }

                StringBuilder clipText = new StringBuilder();
                for (int i = 0; i < _photoCollection.Count; i++)
                {
                    PhotoInfo photoInfo = _photoCollection[i];
                    if (_stackPhotos && photoInfo.StackLevel > 1)
                    {
                        continue;
                    }
                    BuildItemText(clipText, photoInfo);
                }

                Clipboard.SetDataObject(clipText.ToString());
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            }


        /// <summary>
        /// Appends one line: the nine table fields in column order, separated by tabs and ended
        /// with CRLF.
        /// </summary>
        protected void BuildItemText(StringBuilder clipText, PhotoInfo photoInfo)
        {
            clipText.Append(photoInfo.FileName);
            clipText.Append('\t');
            clipText.Append(photoInfo.DateTakenString);
            clipText.Append('\t');
            clipText.Append(photoInfo.DimensionsString);
            clipText.Append('\t');
            clipText.Append(photoInfo.FileSizeString);
            clipText.Append('\t');
            clipText.Append(photoInfo.MegaPixelsString);
            clipText.Append('\t');
            clipText.Append(photoInfo.FocalLengthString);
            clipText.Append('\t');
            clipText.Append(photoInfo.ExposureTimeString);
            clipText.Append('\t');
            clipText.Append(photoInfo.Model);
            clipText.Append('\t');
            clipText.Append(photoInfo.Make);
            clipText.Append("\r\n");
        }

        #endregion


        #region Category Events

        private void Categories_CategoryRemoved(CategoryInfo category)
        {
            UpdateAllSafe();
        }

        private void Categories_CategoryChanged(CategoryInfo category)
        {
            UpdateAllSafe();
        }

        /// <summary>
        /// Entry point for outside events. It is skipped while drawing shuts down and while redraw
        /// is disabled.
        /// </summary>
        private void UpdateAllSafe()
        {
                if (_shutdownBackgroundDrawing)
                {
                    return;
                }

                if (_redrawEnabled)
                {
                    UpdateAll();
                }
            }

        private void UpdateAll()
        {
            // Off the UI thread (a collection event, or the drawing thread removing a photo of no
            // size while it holds the buffer lock that OnPaint waits for) the update is posted, not
            // waited for.
            if (scroll.InvokeRequired)
            {
                scroll.BeginInvoke(new UIThread.Delegate(UpdateAll));
                return;
            }
            // The order matters: the scroll range needs the new rows and columns, and the page
            // range needs the scroll position, which CalculateScrollValues may reset to 0.
            CalculateDisplayMetrics();
            CalculateScrollValues();
            CalculateDisplayRange();
            InvalidateDisplay();
        }

        #endregion

        #region Context Menu

        private void contextMenuItem_SelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void contextMenuItem_SelectNone_Click(object sender, EventArgs e)
        {
            SelectNone();
        }

        private void contextMenuItem_SortDateTaken_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.DateTaken);
        }

        private void contextMenuItem_SortDateChanged_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.DateChanged);
        }

        private void contextMenuItem_SortCaption_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.Caption);
        }

        private void contextMenuItem_SortRating_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.Rating);
        }

        private void contextMenuItem_SortFileFormat_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.Format);
        }

        private void contextMenuItem_SortFilename_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.FileName);
        }

        private void contextMenuItem_SortFileSize_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.FileSize);
        }

        private void contextMenuItem_SortMegapixels_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.Megapixels);
        }

        private void contextMenuItem_SortCamera_Click(object sender, EventArgs e)
        {
            SortThumbs(SortField.Model);
        }

        /// <summary>
        /// Acts only when the field changes; the new field is saved to config and the query items
        /// are sorted again.
        /// </summary>
        private void SortThumbs(SortField sortField)
        {
            if (PhotoArchive.QueryItems.SortField != sortField)
            {
                Config.SetValue("SortField", (int)sortField);
                PhotoArchive.QueryItems.SortField = sortField;

                PhotoArchive.QueryItems.Sort();
            }
        }

        /// <summary>
        /// Same pattern as SortThumbs, for the sort direction.
        /// </summary>
        private void SortOrder(PhotoSortOrder sortOrder)
        {
            if (PhotoArchive.QueryItems.SortOrder != sortOrder)
            {
                Config.SetValue("SortOrder", (int)sortOrder);
                PhotoArchive.QueryItems.SortOrder = sortOrder;

                PhotoArchive.QueryItems.Sort();
            }
        }

        private void menuItem_SortOrder_Descending_Click(object sender, EventArgs e)
        {
            SortOrder(PhotoSortOrder.Descending);
        }

        private void menuItem_SortOrder_Ascending_Click(object sender, EventArgs e)
        {
            SortOrder(PhotoSortOrder.Ascending);
        }

        #endregion

        #region Scrolling

        /// <summary>
        /// Each scroll event recomputes the page from the new position and asks for a redraw.
        /// </summary>
        private void _scroll_LineDown(object sender, System.EventArgs e)
        {
            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_LineUp(object sender, System.EventArgs e)
        {
            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_PageDown(object sender, System.EventArgs e)
        {
           this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_PageUp(object sender, System.EventArgs e)
        {
            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_ThumbReleased(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Thumb drags report a delta, and only a positive one updates the page.
        /// </summary>
        private void _scroll_ThumbUp(object sender, int delta)
        {
            if (delta <= 0) return;

            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_ThumbDown(object sender, int delta)
        {
            if (delta <= 0) return;

            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        /// <summary>
        /// Turns wheel delta into rows, one per 120 units, and scrolls down for negative deltas:
        /// -240 moves two rows down, 240 two rows up. Integer division drops partial notches, so a
        /// delta of 60 leaves the position unchanged. The position is clamped to the scroll range.
        /// </summary>
        public void MouseWheelAction(int delta)
        {
            if (!Enabled)
            {
                return;
            }

            int value = -(delta / 120);
            int position = this.scroll.Position + value;

            position = Math.Max(position, this.scroll.Minimum);
            position = Math.Min(position, this.scroll.Maximum);
            this.scroll.Position = position;

            this.CalculateDisplayRange();
            this.InvalidateDisplay();
        }

        private void _scroll_StartingAutomaticScrolling(object sender, EventArgs e)
        {
        }

        private void _scroll_StoppingAutomaticScrolling(object sender, EventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// Indices outside 2 to 13 are ignored. The index is stored before ThumbSize applies its
        /// own checks to the matching size.
        /// </summary>
        public int ThumbScale 
        {
            set
            {
                if (value < 2 || value >= _thumbSizes.Length)
                {
                    return;
                }

                _thumbSizeIndex = value;
                this.ThumbSize = new Size(_thumbSizes[_thumbSizeIndex], _thumbSizes[_thumbSizeIndex]);
            }

            get
            {
                return _thumbSizeIndex;
            }
        }

        /// <summary>
        /// A size is rejected below 20 px, when wider than the panel less 5 px, or when its width
        /// is unchanged; the height is not compared. An accepted size scrolls back to the top and
        /// runs UpdateAll.
        /// </summary>
        public Size ThumbSize
        {
            set
            {
                if (value.Width < 20 || value.Height < 20)
                {
                    return;
                }
                if (value.Width > this.Width - 5)
                {
                    return;
                }
                if (value.Width == _thumbSize.Width)
                {
                    return;
                }

                this.scroll.Position = this.scroll.Minimum;
                _thumbSize.Width = value.Width;
                _thumbSize.Height = value.Height;

                UpdateAll();
            }

            get
            {
                return _thumbSize;
            }
        }


        /// <summary>
        /// Only the setter is overridden; a new colour requests a drawing pass, and the buffer is
        /// cleared with that colour.
        /// </summary>
        public override Color BackColor
        {
            set 
            {
                try
                {
                    base.BackColor = value;
                    this.InvalidateDisplay();
                }
                catch (Exception ex)
                {
                    Log.Exception(ex);
                }
            }
        }   





    }
}
