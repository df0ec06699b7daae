/*
 * Shows a photo at a chosen zoom, or plays a video in an embedded media player, with scrollbars,
 * drag panning, a hover toolbar and plug-in tools drawn over the image. LoadImage stores the image
 * and its pixel size and hands the bitmap to the _poly image box. It then runs
 * ScrollLimitsChanged, VisibleAreaChanged and DrawViewer in that order. ScrollLimitsChanged sizes
 * the scrollbars and the GDI back buffer. VisibleAreaChanged maps scroll positions to a source
 * rectangle in image pixels and a destination rectangle in the control. DrawViewer paints into the
 * back buffer and copies it to the window. Zoom changes, resizes and scrolling rerun parts of that
 * chain, and a mutex serialises access to the back buffer and the stored photo size.
 */
namespace Normero.PhotoFinale.Imaging
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Microsoft.Win32;
	using PolyImageProLib;
	using System.Threading;
	using Normero.Storage;
	using Normero.Platform;
	using Normero.PhotoFinale.Base;
	using Normero.PhotoFinale.Utility;
	using Normero.PhotoFinale.Controls;
	using Normero.PhotoFinale.Imaging;

	public class Viewer : Panel
	{
		/// <summary>
		/// Clear raises ZoomChanged with -1 after the image is removed, so a negative value tells
		/// handlers that nothing is shown.
		/// </summary>
		public delegate void ZoomChangedEventHandler(float _zoom);
		public event ZoomChangedEventHandler ZoomChanged;

		public delegate void RightClickEventHandler(MouseEventArgs e);
		public event RightClickEventHandler RightClick;

		public delegate void ContentChangedEventHandler(PhotoInfo photoInfo);
		public event ContentChangedEventHandler ContentChanged;

		public string TempPath;

		/// <summary>
		/// When the "Viewer High Quality" setting is on, LoadImage copies this value into
		/// _qualityThreshold. DrawViewer then uses the high-bit downsample below that zoom: at zoom
		/// 0.5 it uses high-bit, and at zoom 0.8 it uses averaging.
		/// </summary>
		private const float HighQuality = .6F;
		private bool _useHighQuality = true;
		private ViewerZoomMode _zoomMode = ViewerZoomMode.FitToViewer;
		private bool _redrawEnabled = true;
		/// <summary>
		/// While false, scroll_ValueChanged ignores scrollbar changes, so values set by code do not
		/// trigger a redraw from half-updated layout fields.
		/// </summary>
		private bool _scrollChangeEnabled = true;
		/// <summary>
		/// When false, DrawViewer still fills the background and draws tools but skips the photo
		/// itself.
		/// </summary>
		private bool _drawImage = true;
		/// <summary>
		/// When true, LoadImage disposes the outgoing PFImage as soon as a different instance
		/// replaces it.
		/// </summary>
		private bool _disposePrevious = true;
		/// <summary>
		/// Used as the divisor when ScrollLimitsChanged derives scroll maxima; with a value of 1
		/// the division leaves the pixel difference unchanged.
		/// </summary>
		private const int _smallScrollIncrement = 1;
		private const int _halfIncrement = 1;
		/// <summary>
		/// SetZoom clamps every requested zoom into the range 0.03 to 30 before using it.
		/// </summary>
		private const float MaximumZoom = 30.0F;
		private const float MinimumZoom = 0.03F;

		/// <summary>
		/// Holds the bitmap being displayed. LoadImage reloads it on each load, and DrawViewer
		/// renders the current source rectangle from it.
		/// </summary>
		private PolyImageProLib.ImageBox2 _poly = Poly.GetControl();
		/// <summary>
		/// Created unowned. It is held while the stored photo size is written, while the back
		/// buffer is recreated, and for the whole of each DrawViewer paint.
		/// </summary>
		private Mutex _syncDrawingThreads = new Mutex(false);
		private Size _originalPhotoSize;
		/// <summary>
		/// Source rectangle in image pixel coordinates: the part of the photo that is currently
		/// shown.
		/// </summary>
		private RectangleF _imageDisplayArea;
		private RectangleF _lastImageDisplayArea;
		/// <summary>
		/// Destination rectangle in client coordinates where the source rectangle is drawn; it is
		/// centred when the zoomed image is smaller than the control.
		/// </summary>
		private RectangleF _viewerDisplayArea;
		/// <summary>
		/// Client size minus the thickness of any scrollbar that will be shown; it is also the size
		/// of the back buffer.
		/// </summary>
		private SizeF _controlSize;
		/// <summary>
		/// Photo size multiplied by the zoom; it is recomputed only in manual zoom mode.
		/// </summary>
		private SizeF _zoomedSize;
		/// <summary>
		/// Centre of the source rectangle in image pixels, captured by SetZoom before a zoom
		/// change; CenterAroundLastRegion scrolls back to it.
		/// </summary>
		private Point _lastImageDisplayCenter;
		private Point _panStartLocation;
		/// <summary>
		/// Number of image pixels that fit across or down the viewport at the current zoom, for
		/// example 800 / 2.5 = 320.
		/// </summary>
		private float _visibleAreaX;
		private float _visibleAreaY;
		private PFImage _pfImage;
		/// <summary>
		/// Zoom below which DrawViewer uses the high-bit downsample; it is 0 when the high-quality
		/// setting is off.
		/// </summary>
		private float _qualityThreshold;
		private AxWMPLib.AxWindowsMediaPlayer _mediaPlayer;

		//Buffer Back Viewer
		private IntPtr _hdcBackBuffer;
		/// <summary>
		/// Bitmap currently selected into _hdcBackBuffer; _oldGdiHandle keeps the object it
		/// replaced so that object can be reselected before the bitmap is deleted.
		/// </summary>
		private IntPtr _hbmpBackBuffer;
		private IntPtr _oldGdiHandle;
		/// <summary>
		/// Set on a left mouse press when a scrollbar is showing; OnMouseMove scrolls only while it
		/// is set.
		/// </summary>
		private bool _panning;
		/// <summary>
		/// Viewport size in control pixels; it is used as the scrollbar LargeChange and as the
		/// margin subtracted from Maximum when clamping scroll values.
		/// </summary>
		private float _largeScrollChangeX;
		private float _largeScrollChangeY;
		/// <summary>
		/// Order matters: for each mouse event the first tool that returns true consumes it, and
		/// tools are drawn in list order, so later tools appear on top.
		/// </summary>
		private List<Tool> _toolList = new List<Tool>();

		#region Controls
		private HScrollBar hScroll;
		private VScrollBar vScroll;
		/// <summary>
		/// Zero until the first SetZoom call, which SetZoom treats as the first zoom.
		/// </summary>
		private float _zoom;
		/// <summary>
		/// Zoom in effect before the latest change; SetScrollValues maps the cursor with it because
		/// the layout fields still describe the old zoom at that point.
		/// </summary>
		private float _lastZoom;
		System.Threading.Timer _hoverTimer;
        private Normero.PhotoFinale.Controls.ImageToolBarViewer _imageToolBarViewer;
        private Normero.PhotoFinale.Controls.ImageToolBarZoom _imageToolBarZoom;
		/// <summary>
		/// Chooses which toolbar ToolBarVisible creates: the zoom toolbar when true, the
		/// rotate/straighten viewer toolbar when false.
		/// </summary>
		private bool _enableZoomToolBar = false;
		private PhotoInfo _photoInfo;
		#endregion

		/// <summary>
		/// Both scrollbars start hidden and are docked to the bottom and right edges. The memory DC
		/// made here has no sized bitmap until ScrollLimitsChanged calls CreateViewerBackBuffer.
		/// </summary>
		public Viewer()
		{
			_imageDisplayArea = new Rectangle(0, 0, 0, 0);
			_lastImageDisplayArea = new Rectangle(0, 0, 0, 0);
			_viewerDisplayArea = new Rectangle(0, 0, 0, 0);
			_lastImageDisplayCenter = new Point(0, 0);

			hScroll = new HScrollBar();
			// Makes the bar four pixels thinner than its default; ScrollLimitsChanged subtracts
			// this reduced height from the viewport.
			hScroll.Height -= 4;
			Controls.Add(hScroll);
			hScroll.ValueChanged += new EventHandler(scroll_ValueChanged);
			hScroll.Dock = DockStyle.Bottom;
			hScrollEnabled = false;

			vScroll = new VScrollBar();
			vScroll.Width -= 4;
			Controls.Add(vScroll);
			vScroll.ValueChanged += new EventHandler(scroll_ValueChanged);
			vScroll.Dock = DockStyle.Right;
			vScrollEnabled = false;

			//Buffer
			IntPtr hdc = Win32.GetDC(IntPtr.Zero);
			// The memory DC is compatible with the screen; the screen DC is released at once,
			// while the memory DC lives until Dispose deletes it.
			_hdcBackBuffer = Win32.CreateCompatibleDC(hdc);
			Win32.ReleaseDC(IntPtr.Zero, hdc);		
		}

		#region Decorator Methods
		public RectangleF ViewerDisplayArea
		{
			get { return _viewerDisplayArea; }
		}
		
		public bool EnableZoomToolBar
		{
			get { return _enableZoomToolBar; }
			set { _enableZoomToolBar = value; }
		}

		/// <summary>
		/// Showing the toolbar creates it on first use, wires its buttons to this viewer, and adds
		/// it at the top-left corner. Hiding goes through UIThread because HoverTimerCallback runs
		/// on a timer thread. The getter is true if either toolbar exists and is visible.
		/// </summary>
		protected bool ToolBarVisible
		{
			set
            {
				if (value == false)
				{
					if (_imageToolBarZoom != null)
						UIThread.SetControlVisible(_imageToolBarZoom, false);
					if (_imageToolBarViewer != null)
						UIThread.SetControlVisible(_imageToolBarViewer, false);
				}
				else
				{
					// Only the chosen toolbar is shown; the other keeps whatever visibility it
					// already had.
					if (EnableZoomToolBar)
					{
						if (_imageToolBarZoom == null)
						{
							_imageToolBarZoom = new Normero.PhotoFinale.Controls.ImageToolBarZoom();
							_imageToolBarZoom.Top = 0;
							_imageToolBarZoom.Left = 0;
							_imageToolBarZoom.ZoomInClick += new Normero.PhotoFinale.Controls.ImageToolBarZoom.ButtonClickEventHandler(this._imageToolBar_ZoomInClick);
							_imageToolBarZoom.ZoomOutClick += new Normero.PhotoFinale.Controls.ImageToolBarZoom.ButtonClickEventHandler(this._imageToolBar_ZoomOutClick);
							_imageToolBarZoom.Zoom1to1 += new Normero.PhotoFinale.Controls.ImageToolBarZoom.ButtonClickEventHandler(this._imageToolBarZoom_Zoom1to1);
							_imageToolBarZoom.ZoomFit += new Normero.PhotoFinale.Controls.ImageToolBarZoom.ButtonClickEventHandler(this._imageToolBarZoom_ZoomFit);
							Controls.Add(_imageToolBarZoom);
						}
						_imageToolBarZoom.Visible = true;
					}
					else
					{
						if (_imageToolBarViewer == null)
						{
							_imageToolBarViewer = new Normero.PhotoFinale.Controls.ImageToolBarViewer();
							_imageToolBarViewer.Top = 0;
							_imageToolBarViewer.Left = 0;
							_imageToolBarViewer.ZoomInClick += new Normero.PhotoFinale.Controls.ImageToolBarViewer.ButtonClickEventHandler(this._imageToolBar_ZoomInClick);
							_imageToolBarViewer.ZoomOutClick += new Normero.PhotoFinale.Controls.ImageToolBarViewer.ButtonClickEventHandler(this._imageToolBar_ZoomOutClick);
							_imageToolBarViewer.RotateLeftClick += new Normero.PhotoFinale.Controls.ImageToolBarViewer.ButtonClickEventHandler(this._imageToolBarViewer_RotateLeftClick);
							_imageToolBarViewer.RotateRightClick += new Normero.PhotoFinale.Controls.ImageToolBarViewer.ButtonClickEventHandler(this._imageToolBarViewer_RotateRightClick);
							_imageToolBarViewer.StraightenClick += new Normero.PhotoFinale.Controls.ImageToolBarViewer.ButtonClickEventHandler(this._imageToolBarViewer_StraightenClick);
							Controls.Add(_imageToolBarViewer);
						}
						_imageToolBarViewer.Visible = true;
				}

			}
			}
			get
            {
				if (_imageToolBarZoom != null)
				{
					if (_imageToolBarZoom.Visible)
						return true;
				}
				if (_imageToolBarViewer != null)
				{
					if (_imageToolBarViewer.Visible)
						return true;
				}
				return false;
			}
		}
        /// <summary>
        /// Raised by forwarding the matching viewer toolbar buttons; the viewer does not rotate or
        /// straighten anything itself.
        /// </summary>
        public event ButtonClickEventHandler RotateLeftClick;
        public event ButtonClickEventHandler RotateRightClick;
        public event ButtonClickEventHandler StraightenClick;
		public PhotoInfo PhotoInfo
		{
			get { return _photoInfo; }
		}
		public bool ImageLoaded
		{
			get
			{
				if (_pfImage != null)
					return true;
				else
					return false;
			}
		}
		/// <summary>
		/// True when a photo is loaded or when the media player exists and is visible, so it also
		/// covers video playback, which ImageLoaded does not.
		/// </summary>
		public bool ContentLoaded
		{
			get
			{
				if (_pfImage != null)
					return true;

				if (_mediaPlayer != null)
				{
					if (_mediaPlayer.Visible == true && _mediaPlayer.Visible == true)
						return true;
				}

				return false;
			}
		}
		/// <summary>
		/// With autoStart off, assigning URL in LoadImage loads the video without starting
		/// playback. The player is sized to the whole control, and OnSizeChanged keeps it that
		/// size.
		/// </summary>
		protected AxWMPLib.AxWindowsMediaPlayer CreateMediaPlayer()
		{
			AxWMPLib.AxWindowsMediaPlayer cMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
			Controls.Add(cMediaPlayer);
			cMediaPlayer.settings.autoStart = false;
			cMediaPlayer.Width = Width;
			cMediaPlayer.Height = Height;
			return cMediaPlayer;
		}
		public bool UseHighQuality
		{
			get { return _useHighQuality; }
			set { _useHighQuality = value; }
		}
		/// <summary>
		/// Each call builds a new Bitmap from the PFImage's HBitmap, and the caller owns the
		/// result. It requires a loaded image, because _pfImage is dereferenced without a check.
		/// </summary>
		public Bitmap Image
		{
			get
			{
				Bitmap image = NativeStandIn.Gdi.FromHbitmap(_pfImage.GetHBitmap());
				return image;
			}
		}
		/// <summary>
		/// Disables and hides every tool, then disposes the image whatever DisposePrevious says. It
		/// unloads the image box, stops any video, and raises ZoomChanged(-1). Refresh then
		/// repaints, and OnPaint fills with BackColor because ImageLoaded is now false. Exceptions
		/// are logged and not rethrown.
		/// </summary>
		public void Clear()
		{
			try
			{
				for (int i = 0; i < _toolList.Count; i++)
				{
					Tool tool = _toolList[i];
					tool.Enabled = false;
					tool.Visible = false;
				}
				_originalPhotoSize = new Size(0, 0);
				if (_pfImage != null)
				{
					_pfImage.Dispose();
					_pfImage = null;
				}
				_photoInfo = null;
				if (_poly != null)
				{
					_poly.Unload();
				}
				if (_mediaPlayer != null)
				{
					_mediaPlayer.Ctlcontrols.stop();
					_mediaPlayer.Visible = false;
				}
				if (ZoomChanged != null)
				{
					ZoomChanged(-1);
				}
				Refresh();
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}
		public bool DisposePrevious
		{
			get { return _disposePrevious; }
			set { _disposePrevious = value; }
		}
		public PFImage PFImage
		{
			get { return _pfImage; }
		}
		/// <summary>
		/// A null image clears the viewer. Otherwise newSize is set when there was no image or the
		/// dimensions differ, and newPhoto when the instance differs. Loading a different 4000x3000
		/// image over a 4000x3000 one gives newPhoto true and newSize false. Reloading the same
		/// instance leaves the tools untouched but still reloads the image box and reruns the
		/// layout. The zoom is not reset, so the new photo keeps the current zoom and mode.
		/// </summary>
		public void LoadImage(PhotoInfo photoInfo, PFImage newImage)
		{
			if (_mediaPlayer != null)
			{
				_mediaPlayer.Visible = false;
			}

			if (newImage == null)
			{
				Clear();
				return;
			}

			bool newPhoto = false;
			bool newSize = false;
			if (_pfImage == null || _pfImage.Width != newImage.Width || _pfImage.Height != newImage.Height)
			{
				newSize = true;
			}
			if (newImage != _pfImage)
			{
				newPhoto = true;
			}
			if (_pfImage != null)
			{
				if (newPhoto == true && DisposePrevious == true)
				{
					_pfImage.Dispose();
				}
			}

			// Tools are re-enabled and shown here because Clear disables them; the size flag lets
			// them decide whether to reset size-dependent state.
			if (newPhoto)
			{
				_pfImage = newImage;
				for (int i = 0; i < _toolList.Count; i++)
				{
					Tool tool = _toolList[i];
					tool.Enabled = true;
					tool.Visible = true;
					tool.ImageChanged(newImage, newSize);
				}
			}

			if (newSize)
			{
				// The size is written under the drawing mutex so it does not change while
				// DrawViewer holds the lock.
				_syncDrawingThreads.WaitOne();
				_originalPhotoSize = new Size(newImage.Width, newImage.Height);
				_syncDrawingThreads.ReleaseMutex();
			}

			// The setting is read on every load, so a change to it takes effect on the next photo.
			if ((bool)Config.GetValue("Viewer High Quality") == true)
			{
				_qualityThreshold = HighQuality; //Image is zoomed > x% use poly, else interpolation
			}
			else
			{
				_qualityThreshold = 0;
			}

			_poly.LoadBitmap((int)_pfImage.GetHBitmap());

			_photoInfo = photoInfo;

			// ContentChanged fires before the layout and drawing steps below, so handlers see
			// PhotoInfo updated but the old zoom and layout.
			if (ContentChanged != null)
			{
				ContentChanged(photoInfo);
			}
			
			ScrollLimitsChanged();
			VisibleAreaChanged();
			DrawViewer();
		}
		/// <summary>
		/// Remote photos are downloaded to a local path through Photo; local ones use their file
		/// path directly. A missing file shows a message, removes the photo from the archive,
		/// requeries, and returns without clearing the viewer. Video files go to the media player,
		/// and everything else is loaded as a PFImage. Any exception, including a null photoInfo,
		/// is logged and shown. The Photo object is disposed in finally on every path.
		/// </summary>
		public void LoadImage(PhotoInfo photoInfo)
		{
			Photo photo = null;
			try
			{
				if (_mediaPlayer != null)
				{
					_mediaPlayer.Ctlcontrols.stop();
					_mediaPlayer.URL = null;
					_mediaPlayer.Visible = false;
				}
				string imtemp = null;

				if (photoInfo.Remote)
				{
					photo = new Photo((EntityKey)photoInfo.RemotePhotoKey, Width);
					imtemp = photo.Download();
				}
				else
				{
					imtemp = photoInfo.FileInfo.FullName;
				}


				bool fileExists = System.IO.File.Exists(imtemp);
				if (!fileExists)
				{
					MessageBox.Show(Parent, "This item no longer exists or has been moved to another location.  Choose 'Find Photos Automatically' to search for all missing photos.\r\n\r\n" + imtemp, Application.ProductName);
					PhotoArchive.RemovePhoto(photoInfo);
					PhotoArchive.Query();
					return;
				}

				FileFormatInfo fileFormat = FileFormat.FromPath(imtemp);
				if (fileFormat.Video == false)
				{
					LoadImage(photoInfo, new PFImage(imtemp));
				}
				else
				{
					// Clear removes any photo and nulls _photoInfo, which is why _photoInfo is
					// assigned again after the player is set up.
					Clear();
					if (_mediaPlayer == null)
					{
						_mediaPlayer = CreateMediaPlayer();
					}
					_mediaPlayer.Visible = true;
					_mediaPlayer.URL = imtemp;
					_mediaPlayer.Ctlcontrols.currentPosition = 0;

					_photoInfo = photoInfo;
					if (ContentChanged != null)
					{
						ContentChanged(photoInfo);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Exception("Viewer Load Image -" + ex.ToString());
				MessageBox.Show(Parent, "An error occurred while loading this item.\r\n\r\n" + ex.ToString(), Application.ProductName);
			}
			finally
			{
				if (photo != null)
				{
					photo.Dispose();
				}
			}
		}
		public Size ImageSize
		{
			get { return _originalPhotoSize; }
		}
		/// <summary>
		/// Renders the visible region into a new image the size of _viewerDisplayArea. It uses a
		/// separate image box from Poly.GetControl, so the on-screen _poly is not disturbed, and
		/// always uses the high-bit downsample. On failure it logs and returns null. The temporary
		/// PFImage and image box are released in finally after the Bitmap copy has been made.
		/// </summary>
		public Image VisibleImage
		{
			get
			{
				PFImage photoImage = null;
				ImageBox2 viewerImageBox = null;

				try
				{
					viewerImageBox = Poly.GetControl();

					photoImage = new PFImage((int)_viewerDisplayArea.Width, (int)_viewerDisplayArea.Height);

					viewerImageBox.LoadBitmap((int)_pfImage.GetHBitmap());
					viewerImageBox.SetOpRectangle((int)_imageDisplayArea.X, (int)_imageDisplayArea.Y, (int)_imageDisplayArea.Right, (int)_imageDisplayArea.Bottom, (short)DRAW_INTO.NONE);

					IntPtr hdcGraphicsObject = photoImage.GetImageDC();

					viewerImageBox.DrawImage((int)hdcGraphicsObject, (int)_viewerDisplayArea.X, (int)_viewerDisplayArea.Y, (int)_viewerDisplayArea.Right, (int)_viewerDisplayArea.Bottom, true, false, false, DownSampleType.DownSampleTypeHighBit);

					photoImage.ReleaseImageDC();
					Bitmap image = NativeStandIn.Gdi.FromHbitmap(photoImage.GetHBitmap());
					return image;
				}
				catch (Exception ex)
				{
					Log.Exception(ex);
					return null;
				}
				finally
				{
					if (photoImage != null)
					{
						photoImage.Dispose();
					}
					if (viewerImageBox != null)
					{
						viewerImageBox.Unload();
					}
				}
			}
		}
		/// <summary>
		/// Setting Zoom keeps the previously viewed region centred and shows a message if the
		/// layout throws.
		/// </summary>
		public float Zoom
		{
			get { return _zoom; }
			set
			{
				try
				{
					SetZoom(value, true, ScrollPosition.CenterAroundLastRegion);
				}
				catch (Exception ex)
				{
					Log.Exception("Viewer _zoom could not be set - " + ex.ToString());
					MessageBox.Show(Parent, "Viewer _zoom could not be set.", Application.ProductName);
				}
			}
		}
		/// <summary>
		/// Setting ZoomAuto keeps the point under the mouse cursor in view and lets exceptions
		/// propagate to the caller.
		/// </summary>
		public float ZoomAuto
		{
			get { return _zoom; }
			set { SetZoom(value, true, ScrollPosition.CenterAroundMousePosition); }
		}
		/// <summary>
		/// Divides the width of the rectangle that fits the photo in the client area by the photo
		/// width. A fitted width of 800 for a 4000-pixel-wide photo gives 0.2.
		/// </summary>
		public float ZoomFit
		{
			get
			{
				Size screenSize = ImageUtil.FitRectangleInside(ClientSize, _originalPhotoSize);
				float tempWidth = screenSize.Width;
				float tempZoom = tempWidth / _originalPhotoSize.Width;
				return tempZoom;
			}
		}
		/// <summary>
		/// Clamps the request first, so asking for 40 gives 30, and a request equal to the current
		/// zoom after clamping returns before ZoomChanged. Auto resolves to CenterAroundLastRegion.
		/// Automatic resolves to the mouse position when zooming in and to the last region when
		/// zooming out. With updateDisplay false, which VisibleAreaChanged uses in fit mode to
		/// avoid re-entering the layout, only _zoom and the event change.
		/// </summary>
		private void SetZoom(float newZoom, bool updateDisplay, ScrollPosition scrollPosition)
		{
			bool firstZoom;
			if (_zoom == 0)
			{
				firstZoom = true;
			}
			else
			{
				firstZoom = false;
			}
			newZoom = Math.Max(newZoom, MinimumZoom);
			newZoom = Math.Min(newZoom, MaximumZoom);

			if (_zoom == newZoom)
				return;

			if (firstZoom)
			{
				_lastZoom = newZoom;
			}
			else
			{
				_lastZoom = _zoom;
			}
			if (scrollPosition == ScrollPosition.Auto)
			{
				scrollPosition = ScrollPosition.CenterAroundLastRegion;
			}
			else if (scrollPosition == ScrollPosition.Automatic)
			{
				if (_zoom < newZoom)
				{
					scrollPosition = ScrollPosition.CenterAroundMousePosition;
				}
				else
				{
					scrollPosition = ScrollPosition.CenterAroundLastRegion;
				}
			}

			_zoom = newZoom;

			_lastImageDisplayArea = _imageDisplayArea;
			// The centre comes from the source rectangle before it is recomputed; X 100 and width
			// 400 give a centre of 300.
			_lastImageDisplayCenter.X = (int)(_imageDisplayArea.X + _imageDisplayArea.Width / 2);
			_lastImageDisplayCenter.Y = (int)(_imageDisplayArea.Y + _imageDisplayArea.Height / 2);
			// A zero centre, as when no layout has happened yet, falls back to the middle of the
			// photo.
			if (_lastImageDisplayCenter.X == 0) { _lastImageDisplayCenter.X = _originalPhotoSize.Width / 2; }
			if (_lastImageDisplayCenter.Y == 0) { _lastImageDisplayCenter.Y = _originalPhotoSize.Height / 2; }

			if (updateDisplay)
			{
				ScrollLimitsChanged();
				SetScrollValues(scrollPosition);
				VisibleAreaChanged();
				DrawViewer();
			}

			if (ZoomChanged != null)
			{
				ZoomChanged(_zoom);
			}
		}
		/// <summary>
		/// Any assignment, even of the same mode, reruns the full layout and redraw, with the
		/// scroll position centred on the last region.
		/// </summary>
		public ViewerZoomMode ZoomMode
		{
			get { return _zoomMode; }
			set
			{
				try
				{
					_zoomMode = value;
					ScrollLimitsChanged();
					SetScrollValues(ScrollPosition.CenterAroundLastRegion);
					VisibleAreaChanged();
					DrawViewer();
				}
				catch (Exception ex)
				{
					Log.Exception("Viewer _zoom mode could not be set - " + ex.ToString());
					MessageBox.Show(Parent, "Viewer _zoom mode could not be set.", Application.ProductName);
				}
			}
		}
		/// <summary>
		/// Redraws immediately so the change shows without waiting for a paint message.
		/// </summary>
		public bool DrawImage
		{
			get { return _drawImage; }
			set
			{
				_drawImage = value;
				DrawViewer();
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Returns early, leaving the scrollbars as they were, when the control or photo has no
		/// area. In fit mode both bars are hidden. In manual mode a bar is shown on each axis the
		/// zoomed image overflows, and the viewport shrinks by that bar's thickness. Zoomed width
		/// 2000 in a control 800 wide gives sizeDifX 1200, Maximum 1201 + 800 = 2001 and
		/// LargeChange 800. At zoom 2.5, SmallChange is 3 and 320 image pixels are visible across.
		/// The back buffer is then recreated at the reduced viewport size.
		/// </summary>
		private void ScrollLimitsChanged()
		{
			_controlSize = ClientSize;
			if (ViewerIsTooSmall())
				return;

			// The flag is written directly rather than through ScrollChangeEnabled, so restoring
			// it at the end does not itself trigger a redraw; callers run VisibleAreaChanged and
			// DrawViewer afterwards.
			_scrollChangeEnabled = false;
			if (_zoomMode == ViewerZoomMode.FitToViewer)
			{
				hScrollEnabled = false;
				vScrollEnabled = false;
			}
			else if (_zoomMode != ViewerZoomMode.FitToViewer)
			{
				_zoomedSize = new SizeF(_originalPhotoSize.Width * _zoom, _originalPhotoSize.Height * _zoom);
				// Overflow is tested against the full ClientSize, and a bar on one axis reduces
				// the viewport on the other axis: a horizontal bar takes height, and a vertical
				// bar takes width.
				if (_zoomedSize.Width > ClientSize.Width) { _controlSize.Height -= hScroll.Height; }
				if (_zoomedSize.Height > ClientSize.Height) { _controlSize.Width -= vScroll.Width; }

				if (_zoomedSize.Width > ClientSize.Width)
				{
					float sizeDifX = _zoomedSize.Width - _controlSize.Width;
					float smallChangeX = (sizeDifX + _smallScrollIncrement) / _smallScrollIncrement;
					_largeScrollChangeX = _controlSize.Width;
					hScroll.Minimum = 0;
					hScroll.Maximum = (sizeDifX != 0) ? (int)(smallChangeX + _largeScrollChangeX) : 0;
					hScroll.LargeChange = (int)Math.Max(1, _largeScrollChangeX);
					hScroll.SmallChange = (int)Math.Ceiling(_zoom);
					hScrollEnabled = true;
					_visibleAreaX = (1 / _zoom) * _controlSize.Width;
				}
				else
				{
					_visibleAreaX = _originalPhotoSize.Width;
					hScrollEnabled = false;
				}

				if (_zoomedSize.Height > ClientSize.Height)
				{
					float sizeDifY = _zoomedSize.Height - _controlSize.Height;
					float smallChangeY = (sizeDifY + _smallScrollIncrement) / _smallScrollIncrement;
					_largeScrollChangeY = _controlSize.Height;
					vScroll.Minimum = 0;
					vScroll.Maximum = (sizeDifY != 0) ? (int)(smallChangeY + _largeScrollChangeY) : 0;
					vScroll.LargeChange = (int)Math.Max(1, _largeScrollChangeY);
					vScroll.SmallChange = (int)Math.Ceiling(_zoom);
					vScrollEnabled = true;
					_visibleAreaY = (1 / _zoom) * _controlSize.Height;
				}
				else
				{
					_visibleAreaY = _originalPhotoSize.Height;
					vScrollEnabled = false;
				}
			}

			_syncDrawingThreads.WaitOne();
			CreateViewerBackBuffer((int)_controlSize.Width, (int)_controlSize.Height);
			_syncDrawingThreads.ReleaseMutex();

			_scrollChangeEnabled = true;
		}
		/// <summary>
		/// Does nothing in fit mode or when too small. The cursor is mapped to an image pixel with
		/// _lastZoom because _imageDisplayArea still holds the layout from before the zoom change.
		/// Ending through the ScrollChangeEnabled property runs VisibleAreaChanged and DrawViewer
		/// immediately.
		/// </summary>
		private void SetScrollValues(ScrollPosition newScrollPosition)
		{
			if (ViewerIsTooSmall() || _zoomMode == ViewerZoomMode.FitToViewer)
				return;

			_scrollChangeEnabled = false;
			float x = 0;
			Point point = PointToClient(Cursor.Position);
			Point mousePosition = GetImagePoint(point, _lastZoom);
			if (_zoomedSize.Width > ClientSize.Width)
			{
				// Puts the image pixel under the cursor at the viewport centre. At zoom 2, pixel
				// 1000 with 400 pixels visible gives (1000 - 200) * 2 = 1600, clamped to between 0
				// and Maximum minus the viewport size.
				if (newScrollPosition == ScrollPosition.CenterAroundMousePosition)
				{
					x = (mousePosition.X - (_visibleAreaX / 2));
					x = Math.Max(0, _zoom * x);
					x = Math.Min(x, hScroll.Maximum - _largeScrollChangeX);
					x = (int)x;
				}
				else if (newScrollPosition == ScrollPosition.CenterAroundLastRegion)
				{
					// Dividing by 1/zoom scales image pixels to scroll units. A centre of 300 with
					// 400 pixels visible at zoom 2 gives (300 - 200) * 2 = 200.
					x = (_lastImageDisplayCenter.X - (_visibleAreaX / 2)) / (1 / _zoom);
					x = Math.Max(0, x);
					x = Math.Min(x, hScroll.Maximum - _largeScrollChangeX);
				}
				else if (newScrollPosition == ScrollPosition.CenterInViewer)
				{
					// Integer halves of Maximum and LargeChange place the thumb in the middle of
					// the track.
					x = (hScroll.Maximum / 2) - (hScroll.LargeChange / 2);
					x = Math.Max(0, x);
					x = Math.Min(x, hScroll.Maximum - _largeScrollChangeX);
				}

				hScroll.Value = (int)x;
			}
			float y = 0;
			// The vertical block applies the same three formulas with the Y centre, _visibleAreaY,
			// the vertical bar and _largeScrollChangeY.
			if (_zoomedSize.Height > ClientSize.Height)
			{
				if (newScrollPosition == ScrollPosition.CenterAroundMousePosition)
				{
					y = (mousePosition.Y - (_visibleAreaY / 2));
					y = Math.Max(0, _zoom * y);
					y = Math.Min(y, vScroll.Maximum - _largeScrollChangeY);
					x = (int)y;
				}
				else if (newScrollPosition == ScrollPosition.CenterAroundLastRegion)
				{
					x = (_lastImageDisplayCenter.Y - (_visibleAreaY / 2)) / (1 / _zoom);
					x = Math.Max(0, x);
					x = Math.Min(x, vScroll.Maximum - _largeScrollChangeY);
				}
				else if (newScrollPosition == ScrollPosition.CenterInViewer)
				{
					x = (vScroll.Maximum / 2) - (vScroll.LargeChange / 2);
					x = Math.Max(0, x);
					x = Math.Min(x, vScroll.Maximum - _largeScrollChangeY);
				}

				vScroll.Value = (int)x;
			}

			ScrollChangeEnabled = true;
		}
		/// <summary>
		/// In fit mode the whole photo is drawn into the centred fitted rectangle, and the zoom is
		/// set to fitted width over photo width, for example 800 / 4000 = 0.2, without another
		/// layout pass. In manual mode each axis either fills the viewport and takes its source
		/// start from the scroll value, or is centred with the whole photo as source.
		/// </summary>
		private void VisibleAreaChanged()
		{
			if (ViewerIsTooSmall())
				return;

			if (_zoomMode == ViewerZoomMode.FitToViewer)
			{
				Size screenSize = ImageUtil.FitRectangleInside(ClientSize, _originalPhotoSize);
				_viewerDisplayArea.Size = screenSize;
				_viewerDisplayArea.Location = CenterRect(ClientSize, _viewerDisplayArea.Size);
				_imageDisplayArea.Location = new Point(0, 0);
				_imageDisplayArea.Size = _originalPhotoSize;

				SetZoom(_viewerDisplayArea.Width / _originalPhotoSize.Width, false, ScrollPosition.Auto);
			}
			if (_zoomMode != ViewerZoomMode.FitToViewer)
			{
				if (_zoomedSize.Width >= _controlSize.Width)
				{
					_viewerDisplayArea.X = 0;
					_viewerDisplayArea.Width = _controlSize.Width;
					// A scroll value of 1600 at zoom 2 starts the source at image column 800;
					// rounding up keeps the start on a whole pixel.
					_imageDisplayArea.X = (float)Math.Ceiling((hScroll.Value * (1 / _zoom)));
					_imageDisplayArea.Width = _visibleAreaX;
				}
				else
				{
					// A 500-pixel-wide zoomed image in an 800-pixel viewport starts at X 150.
					_viewerDisplayArea.X = (_controlSize.Width - _zoomedSize.Width) / 2;
					_viewerDisplayArea.Width = _zoomedSize.Width;
					_imageDisplayArea.X = 0;
					_imageDisplayArea.Width = _originalPhotoSize.Width;
				}

				if (_zoomedSize.Height >= ClientSize.Height)
				{
					_viewerDisplayArea.Y = 0;
					_viewerDisplayArea.Height = _controlSize.Height;
					_imageDisplayArea.Y = (float)Math.Ceiling((vScroll.Value * (1 / _zoom)));
					_imageDisplayArea.Height = _visibleAreaY;
				}
				else
				{
					_viewerDisplayArea.Y = (ClientSize.Height - _zoomedSize.Height) / 2;
					_viewerDisplayArea.Height = _zoomedSize.Height;
					_imageDisplayArea.Y = 0;
					_imageDisplayArea.Height = _originalPhotoSize.Height;
				}
			}
		}
		/// <summary>
		/// Does nothing without an image or when the control is disabled, and switches to manual
		/// mode first. Each whole 120 units of delta is one step, so 240 gives two steps and
		/// anything under 120 gives none. Positive delta multiplies the zoom by 0.7585 per step, so
		/// 1.0 becomes 0.7585 and then about 0.575. Negative delta multiplies by 1.3184 per step.
		/// </summary>
		public void MouseWheelAction(int delta, bool useMouseLocationAsCenterPoint)
		{
			if (!ImageLoaded)
				return;
			if (this.Enabled == false)
				return;

			ZoomMode = ViewerZoomMode.Manual;
			int tempDelta = Math.Abs((int)(delta / 120));
			for (int i = 0; i < tempDelta; i++)
			{
				if (Math.Sign(delta) == 1)
				{
					if (useMouseLocationAsCenterPoint)
					{
						ZoomAuto *= ((float)0.7585);
					}
					else
					{
						Zoom *=  ((float)0.7585);
					}
				}
				else if (Math.Sign(delta) == -1)
				{
					if (useMouseLocationAsCenterPoint)
					{
						ZoomAuto *= ((float)1.31839161537);
					}
					else
					{
						Zoom *= ((float)1.31839161537);
					}
				}
			}
		}
		/// <summary>
		/// Handler for each tool's DrawToolEvent: an immediate request paints synchronously, while
		/// otherwise Invalidate leads to OnPaint, which calls DrawViewer.
		/// </summary>
		public void ToolDrawRequest(bool immediate)
		{
			if (immediate)
			{
				DrawViewer();
			}
			else
			{
				this.Invalidate();
			}
		}
		/// <summary>
		/// With a threshold of 0 the high-bit path is never taken, because the zoom is either 0 or
		/// clamped to at least 0.03. Nothing is drawn while redraw is disabled or no image is
		/// loaded. Under the mutex, the back buffer is filled with BackColor, the source rectangle
		/// is drawn into the destination rectangle, tools are drawn on top, and the result is
		/// copied to the window in one step.
		/// </summary>
		protected void DrawViewer()
		{
			bool hq;
			if (_zoom < _qualityThreshold && _useHighQuality)
			{
				hq = true;
			}
			else
			{
				hq = false;
			}

			if (_redrawEnabled && ImageLoaded)
			{
				_syncDrawingThreads.WaitOne();

				
				IntPtr backGroundBrush = Win32.CreateSolidBrush(BackColor);
				Win32.RECT rect;
				rect.left = 0;
				rect.top = 0;
				rect.right = (int)_controlSize.Width;
				rect.bottom = (int)_controlSize.Height;
				Win32.FillRect(_hdcBackBuffer, ref rect, backGroundBrush);
				Win32.DeleteObject(backGroundBrush);

				if (_drawImage)
				{
					// While a BrushTool is in the list, the image box reloads the PFImage's
					// current bitmap on every draw; otherwise it keeps the bitmap loaded by
					// LoadImage.
					if (BrushToolIsActive)
					{
						this._poly.LoadBitmap((int)_pfImage.GetHBitmap());
					}
					// The source rectangle is passed as left, top, right and bottom, truncated to
					// integers.
					_poly.SetOpRectangle((int)_imageDisplayArea.X, (int)_imageDisplayArea.Y, (int)_imageDisplayArea.Right, (int)_imageDisplayArea.Bottom, (short)DRAW_INTO.NONE);
					if (hq == true)
					{
						_poly.DrawImage((int)_hdcBackBuffer, (int)_viewerDisplayArea.X, (int)_viewerDisplayArea.Y, (int)_viewerDisplayArea.Right, (int)_viewerDisplayArea.Bottom, true, false, false, DownSampleType.DownSampleTypeHighBit);
					}
					else
					{
						_poly.DrawImage((int)_hdcBackBuffer, (int)_viewerDisplayArea.X, (int)_viewerDisplayArea.Y, (int)_viewerDisplayArea.Right, (int)_viewerDisplayArea.Bottom, true, false, false, DownSampleType.DownSampleTypeAverage);
					}
				}

				if (_toolList.Count != 0)
				{
					DrawTools(_hdcBackBuffer);
				}
				DrawBackBufferToMainWindow(Handle);

				_syncDrawingThreads.ReleaseMutex();
			}
		}
		/// <summary>
		/// True when any listed tool is a BrushTool or a subclass of it, whatever its Enabled or
		/// Visible state.
		/// </summary>
		protected bool BrushToolIsActive
		{
			get
			{
				for (int i = 0; i < _toolList.Count; i++)
				{
					Tool item = _toolList[i];
					if (item is BrushTool)
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Wraps the back-buffer DC in a Graphics and lets each visible tool draw in list order.
		/// The Graphics is disposed in finally even if a tool throws.
		/// </summary>
		protected void DrawTools(IntPtr hdc)
		{
			Graphics g = null;
			try
			{
				if (_toolList.Count == 0)
					return;

				g = NativeStandIn.Gdi.FromHdc(hdc);
				for (int i = 0; i < _toolList.Count; i++)
				{
					Tool item = _toolList[i];
					if (item.Visible == true)
					{
						item.Draw(g);
					}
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
		protected void DrawImageNoInterpolation(Graphics g, Bitmap image, RectangleF destArea, RectangleF sourceArea)
		{
			Brush brush;
			Normero.PhotoFinale.Utility.LockedImage lockedImage = new Normero.PhotoFinale.Utility.LockedImage(image, true);
			for (float y = sourceArea.Top; y < sourceArea.Bottom; y++)
			{
				Color color = lockedImage.GetPixelRowStart((int)sourceArea.Left, (int)y);
				for (float x = sourceArea.Left; x < sourceArea.Right; x++)
				{
					brush = new SolidBrush(color);
					g.FillRectangle(brush, (x - sourceArea.Left + destArea.Left) * _zoom, (y - sourceArea.Top + destArea.Top) * _zoom, _zoom, _zoom);
					brush.Dispose();
					color = lockedImage.GetPixelRowNext();
				}
			}
			lockedImage.Unlock();
		}
		/// <summary>
		/// Skipping the background erase at run time stops a BackColor flash before DrawViewer
		/// copies the back buffer; the designer still paints normally.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pe)
		{
			if (DesignMode)
				base.OnPaintBackground(pe);
		}
		/// <summary>
		/// Without an image it clears through the paint Graphics; with one, DrawViewer draws to the
		/// window's own DC rather than pe.Graphics.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			if (!ImageLoaded)
			{
				pe.Graphics.Clear(BackColor);
				return;
			}
			DrawViewer();
		}
		/// <summary>
		/// A resize reruns the layout centred in the viewer, resizes the video player, and
		/// invalidates the control so it repaints.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ScrollLimitsChanged();
			SetScrollValues(ScrollPosition.CenterInViewer);
			VisibleAreaChanged();
			if (_mediaPlayer != null)
			{
				_mediaPlayer.Width = Width;
				_mediaPlayer.Height = Height;
			}
			Invalidate();
		}
		/// <summary>
		/// Shared by both scrollbars; changes are ignored while ScrollChangeEnabled is false.
		/// </summary>
		private void scroll_ValueChanged(object sender, EventArgs e)
		{
			if (ScrollChangeEnabled)
			{
				VisibleAreaChanged();
				DrawViewer();
			}
		}
		/// <summary>
		/// Converts a client point to an image pixel. It subtracts the destination offset, adds the
		/// source origin scaled by the given zoom, divides by zoom, subtracts 0.5, rounds and
		/// clamps. X 151 with destination X 50, source X 200 and zoom 2 gives 101 + 400 = 501, then
		/// 250.5 - 0.5 = 250. The parameter hides the field, so the caller chooses the zoom. With
		/// no photo the clamp yields -1.
		/// </summary>
		public Point GetImagePoint(PointF viewerPoint, float _zoom)
		{
			viewerPoint.X -= _viewerDisplayArea.X;
			viewerPoint.Y -= _viewerDisplayArea.Y;
			viewerPoint.X += ((int)_imageDisplayArea.Location.X * _zoom);
			viewerPoint.Y += ((int)_imageDisplayArea.Location.Y * _zoom);
			viewerPoint.X /= _zoom;
			viewerPoint.Y /= _zoom;
			viewerPoint.X -= 0.5F;
			viewerPoint.Y -= 0.5F;
			Point location = Point.Round(viewerPoint);
			location.X = Math.Max(0, location.X);
			location.X = Math.Min(_originalPhotoSize.Width - 1, location.X);
			location.Y = Math.Max(0, location.Y);
			location.Y = Math.Min(_originalPhotoSize.Height - 1, location.Y);
			return location;
		}
		/// <summary>
		/// Converts a client size to image pixels with the same divide, subtract 0.5 and round
		/// steps. A width of 202 at zoom 4 gives 50.5 - 0.5 = 50, clamped to one less than the
		/// photo dimension.
		/// </summary>
		public Size GetImageSize(SizeF viewerSize, float _zoom)
		{
			viewerSize.Width /= _zoom;
			viewerSize.Height /= _zoom;
			viewerSize.Width -= 0.5F;
			viewerSize.Height -= 0.5F;
			Size size = Size.Round(viewerSize);
			size.Width = Math.Max(0, size.Width);
			size.Width = Math.Min(_originalPhotoSize.Width - 1, size.Width);
			size.Height = Math.Max(0, size.Height);
			size.Height = Math.Min(_originalPhotoSize.Height - 1, size.Height);
			return size;
		}
        
        /// <summary>
        /// Tools see the press first, and the first that returns true consumes it. An unconsumed
        /// left press starts panning when a scrollbar is showing. Otherwise it drags the current
        /// file out as a FileDrop path plus a PhotoCollection stored under its type's full name. A
        /// right press raises RightClick only when an image is loaded. Exceptions are logged.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
				Focus();

				bool isUsed = false;
				for (int i = 0; i < _toolList.Count; i++)
				{
					Tool tool = _toolList[i];
					if (tool.MouseDown(e, ModifierKeys) == true)
					{
						isUsed = true;
						break;
					}
				}
				if (!isUsed)
				{
					if (e.Button == MouseButtons.Left)
					{
						if (hScrollEnabled == true || vScrollEnabled == true)
						{
							_panning = true;
							_panStartLocation.X = e.X;
							_panStartLocation.Y = e.Y;
						}
						else
						{
							//start drag event
							if (_photoInfo != null)
							{
								DataFormats.Format format = DataFormats.GetFormat(DataFormats.FileDrop);
								DataObject data = new DataObject();
								PhotoCollection photoCollection = new PhotoCollection();
								photoCollection.Add(_photoInfo, false, false);
								string[] files = new string[1] { _photoInfo.FileInfo.FullName };
								data.SetData(format.Name, files);
								data.SetData(photoCollection.GetType().FullName, photoCollection);
								this.DoDragDrop(data, System.Windows.Forms.DragDropEffects.Copy);
							}
						}
					}
					else if (e.Button == MouseButtons.Right)
					{
						if (ImageLoaded == true && RightClick != null)
						{
							RightClick(e);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}
		/// <summary>
		/// If a tool consumes the release, panning stays active; otherwise panning stops.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			bool isUsed = false;
			for (int i = 0; i < _toolList.Count; i++)
			{
				Tool tool = _toolList[i];
				if (tool.MouseUp(e, ModifierKeys) == true)
				{
					isUsed = true;
					break;
				}
			}

			if (isUsed)
				return;

			_panning = false;
		}
		/// <summary>
		/// Runs every 500 ms on a timer thread. Once the mouse is off the control, it hides the
		/// toolbar and disposes the timer.
		/// </summary>
		private void HoverTimerCallback(object state)
		{
			try
			{
				if (UIThread.IsMouseOverControl(this) == false)
				{
					ToolBarVisible = false;
					_hoverTimer.Dispose();
				}
			}
			catch (Exception ex)
			{
				Log.Exception(ex);
			}
		}
		/// <summary>
		/// The toolbar is shown at once; the timer starts immediately and polls every 500 ms to
		/// hide it again.
		/// </summary>
		protected void StartToolbarDisplay()
		{
			ToolBarVisible = true;
			TimerCallback timerDelegate =new TimerCallback(HoverTimerCallback);
			_hoverTimer = new System.Threading.Timer(timerDelegate, null, 0, 500);
		}
		/// <summary>
		/// A hover shows the toolbar when it is hidden, an image is loaded, and either no tools are
		/// active or the zoom toolbar is enabled. A tool that consumes the move stops cursor and
		/// pan handling. The pan delta is start minus current, so moving from X 300 to 310 lowers
		/// the horizontal value by 10 and the image follows the cursor. Both bars are clamped to
		/// between 0 and Maximum minus LargeChange. Re-enabling ScrollChangeEnabled redraws once
		/// for both axes.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Point newP = new Point(e.X, e.Y);
			bool drawMouseSource = false;

			if (ToolBarVisible == false && ImageLoaded == true && _toolList.Count == 0)
			{
				StartToolbarDisplay();
			}
			else if (ToolBarVisible == false && ImageLoaded == true && EnableZoomToolBar == true)
			{
				StartToolbarDisplay();
			}

			for (int i = 0; i < _toolList.Count; i++)
			{
				Tool tool = _toolList[i];
				if (tool.MouseMove(e, ModifierKeys) == true)
				{
					drawMouseSource = true;
					break;
				}
			}
			if (drawMouseSource)
			{
				return;
			}

			if (hScrollEnabled || vScrollEnabled)
			{
				Cursor.Current = Cursors.Hand;
			}else
			{
				Cursor.Current = Cursors.Default;
			}

			if (_panning && e.Button == MouseButtons.Left)
			{
				Size moveImageSize = new Size(_panStartLocation.X - newP.X, _panStartLocation.Y - newP.Y);
				ScrollChangeEnabled = false;
				if (hScroll.Value + moveImageSize.Width < 0) { hScroll.Value = 0; }
				else if (hScroll.Value + moveImageSize.Width > hScroll.Maximum - hScroll.LargeChange) { hScroll.Value = hScroll.Maximum - hScroll.LargeChange; }
				else { hScroll.Value = hScroll.Value + moveImageSize.Width; }

				if (vScroll.Value + moveImageSize.Height < 0) { vScroll.Value = 0; }
				else if (vScroll.Value + moveImageSize.Height > vScroll.Maximum - vScroll.LargeChange) { vScroll.Value = vScroll.Maximum - vScroll.LargeChange; }
				else { vScroll.Value = vScroll.Value + moveImageSize.Height; }
				ScrollChangeEnabled = true;
				_panStartLocation = newP;
			}
		}
		/// <summary>
		/// Enabled and Visible change together, and the getter reads Enabled. ClientSize still
		/// includes the docked bar, which is why ScrollLimitsChanged subtracts its thickness
		/// itself.
		/// </summary>
		private bool vScrollEnabled
		{
			get { return vScroll.Enabled; }
			set
			{
				if (value == true)
				{
					vScroll.Enabled = true;
					vScroll.Visible = true;
				}
				else
				{
					vScroll.Enabled = false;
					vScroll.Visible = false;
				}
			}
		}
		private bool hScrollEnabled
		{
			get { return hScroll.Enabled; }
			set
			{
				if (value == true)
				{
					hScroll.Enabled = true;
					hScroll.Visible = true;
				}
				else
				{
					hScroll.Enabled = false;
					hScroll.Visible = false;
				}
			}
		}
		/// <summary>
		/// While false, DrawViewer paints nothing. Changing it to true recomputes the visible area
		/// and draws once, and assigning the current value does nothing.
		/// </summary>
		public bool RedrawEnabled
		{
			get { return _redrawEnabled; }
			set
			{
				if (_redrawEnabled != value)
				{
					_redrawEnabled = value;
					if (_redrawEnabled)
					{
						VisibleAreaChanged();
						DrawViewer();
					}
				}
			}
		}
		/// <summary>
		/// A transition from false to true recomputes the visible area and redraws, so code that
		/// sets the property, rather than the field, gets a redraw when it finishes.
		/// </summary>
		private bool ScrollChangeEnabled
		{
			get { return _scrollChangeEnabled; }
			set
			{
				if (_scrollChangeEnabled != value)
				{
					_scrollChangeEnabled = value;
					if (_scrollChangeEnabled)
					{
						VisibleAreaChanged();
						DrawViewer();
					}
				}
			}
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Puts back the bitmap the memory DC started with before deleting the DC. It then disposes
		/// any loaded image and unloads the image box.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_oldGdiHandle = Win32.SelectObject(_hdcBackBuffer, _oldGdiHandle);
				Win32.DeleteDC(_hdcBackBuffer);

				if (_pfImage != null)
				{
					_pfImage.Dispose();
					_pfImage = null;
					_photoInfo = null;
					_poly.Unload();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Utility
		/// <summary>
		/// Returns the top-left offset that centres the object: an 800x600 container and a 500x600
		/// object give (150, 0). The offset is negative when the object is larger.
		/// </summary>
		public PointF CenterRect(SizeF containerArea, SizeF objectToCenter)
		{
			PointF centerPoint = new Point();
			centerPoint.X = (containerArea.Width - objectToCenter.Width) / 2;
			centerPoint.Y = (containerArea.Height - objectToCenter.Height) / 2;
			return centerPoint;
		}
		/// <summary>
		/// Reads _controlSize, which is refreshed only by ScrollLimitsChanged, so the answer
		/// reflects the size at the last layout pass. It guards the layout code against dividing by
		/// or sizing buffers from a zero dimension.
		/// </summary>
		private bool ViewerIsTooSmall()
		{
			if (_controlSize.Width <= 0 | _controlSize.Height <= 0)
			{
				return true;
			}
			if (_originalPhotoSize.Width <= 0 | _originalPhotoSize.Height <= 0)
			{
				return true;
			}
			return false;
		}
		#endregion
		#region Tool
		/// <summary>
		/// A null tool is ignored. The tool is appended, so it sees mouse events after earlier
		/// tools and draws above them; its draw requests are routed to ToolDrawRequest. Adding the
		/// same tool twice lists and subscribes it twice.
		/// </summary>
		public void UseTool(Tool tool)
		{
			if (tool == null)
				return;
			_toolList.Add(tool);
			tool.DrawToolEvent += new Tool.DrawToolEventHandler(this.ToolDrawRequest);
			tool.Initialize();
		}
		/// <summary>
		/// The tool is disposed before it is taken out of the list; a null tool is ignored.
		/// </summary>
		public void StopUsingTool(Tool tool)
		{
			if (tool == null)
				return;
			tool.Dispose();
			_toolList.Remove(tool);
		}
		#endregion
		#region BackBuffer
		private IntPtr GetBackBufferDC()
		{
			return _hdcBackBuffer;
		}
		/// <summary>
		/// Any previous bitmap is deselected and deleted before the new one is made. The bitmap is
		/// created against the screen DC because a fresh memory DC holds only a monochrome bitmap,
		/// and a bitmap compatible with it would be monochrome too.
		/// </summary>
		private void CreateViewerBackBuffer(int width, int height)
		{
			if (_hbmpBackBuffer != IntPtr.Zero)
			{
				Win32.SelectObject(_hdcBackBuffer, _oldGdiHandle);
				Win32.DeleteObject(_hbmpBackBuffer);
			}

			IntPtr cnthdc = Win32.GetDC(IntPtr.Zero);
			_hbmpBackBuffer = Win32.CreateCompatibleBitmap(cnthdc, width, height);
			_oldGdiHandle = Win32.SelectObject(_hdcBackBuffer, _hbmpBackBuffer);
			Win32.ReleaseDC(IntPtr.Zero, cnthdc);
		}
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Copies a fixed 3000x3000 region from the back buffer to the window's top-left corner
		/// through a window DC that is released straight afterwards.
		/// </summary>
		private void DrawBackBufferToMainWindow(IntPtr hwnd)
		{
			IntPtr cnthdc = Win32.GetDC((IntPtr)hwnd.ToInt32());
			Win32.BitBlt(cnthdc, 0, 0, 3000, 3000, _hdcBackBuffer, 0, 0, 0x00CC0020u);
			Win32.ReleaseDC((IntPtr)hwnd.ToInt32(), cnthdc);
		}
		#endregion

		/// <summary>
		/// Switches to manual mode first so scrollbars can appear, then zooms in by 25% around the
		/// last region, so 0.2 becomes 0.25.
		/// </summary>
		private void _imageToolBar_ZoomInClick(object sender, EventArgs e)
		{
			ZoomMode = ViewerZoomMode.Manual;
			Zoom *= 1.25F;
		}

		/// <summary>
		/// Zooms out by a quarter, so 0.2 becomes 0.15.
		/// </summary>
		private void _imageToolBar_ZoomOutClick(object sender, EventArgs e)
		{
			ZoomMode = ViewerZoomMode.Manual;
			Zoom *= 0.75F;
		}

		/// <summary>
		/// Shows the photo at one image pixel per screen pixel.
		/// </summary>
		private void _imageToolBarZoom_Zoom1to1(object sender, EventArgs e)
		{
			ZoomMode = ViewerZoomMode.Manual;
			Zoom = 1;
		}

		/// <summary>
		/// Fit mode recomputes the zoom itself in VisibleAreaChanged.
		/// </summary>
		private void _imageToolBarZoom_ZoomFit(object sender, EventArgs e)
		{
			ZoomMode = ViewerZoomMode.FitToViewer;
		}

		/// <summary>
		/// Re-raises the toolbar click with the toolbar as sender when anything is subscribed.
		/// </summary>
		private void _imageToolBarViewer_RotateLeftClick(object sender, EventArgs e)
		{
			if (this.RotateLeftClick != null)
            {
				this.RotateLeftClick(sender, e);
            }
		}

		private void _imageToolBarViewer_RotateRightClick(object sender, EventArgs e)
		{
			if (this.RotateRightClick != null)
            {
				this.RotateRightClick(sender, e);
            }
		}

		private void _imageToolBarViewer_StraightenClick(object sender, EventArgs e)
		{
			if (this.StraightenClick != null)
			{
				this.StraightenClick(sender, e);
			}

		}
		/// <summary>
		/// Signature matches the toolbar button handlers, so the forwarding methods pass sender and
		/// e through unchanged.
		/// </summary>
		public delegate void ButtonClickEventHandler(object sender, EventArgs e);
	}
}
