// Stand-in for the slider core shared by SharpLibrary.WinControls.HSkinnedSlider and VSkinnedSlider
// (SharpLibrary control library, not available): a slider drawn from a background bitmap and a
// tracker image, that the user drags or moves with the arrow keys. Where those images are blank
// placeholders (one pixel), it draws a plain track and a plain tracker of the list's image size.

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// A slider whose Value is kept between Minimum and Maximum and maps linearly onto the
	/// tracker's left or top edge over TravelLength pixels. For example, with range 0 to 100, width
	/// 108 and an 8-wide tracker, TravelLength is 100 and Value 50 puts the tracker at x = 50.
	/// Dragging, the arrow keys, Home and End all set Value, and each real change repaints and
	/// raises ValueChange. Painting picks the tracker image by state (disabled, dragged, hot, then
	/// normal), using the last image when the list has fewer. A missing or one-pixel image is drawn
	/// as a plain button, and a one-pixel background as a sunken track.
	/// </summary>
	public abstract class SkinnedSlider : Control
	{
		// Tracker images by index in TrackerImageList: normal, mouse over, dragged, disabled.
		private const int TrackerNormal = 0;
		private const int TrackerHot = 1;
		private const int TrackerPressed = 2;
		private const int TrackerDisabled = 3;

		private readonly bool _vertical;
		private int _minimum;
		private int _maximum = 100;
		private int _value;
		private Bitmap _sliderBackground;
		private ImageListEx _trackerImageList;
		private SliderStyle _style = SliderStyle.Skinned;
		private int _xpThemedTrackDimension = 4;
		private bool _allowScaleCore = true;
		private bool _hot;
		private bool _dragging;

		/// <summary>
		/// Raised when Value changes, by the user or by code.
		/// </summary>
		public event EventHandler ValueChange;

		protected SkinnedSlider(bool vertical)
		{
			_vertical = vertical;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
		}

		public int Minimum
		{
			get { return _minimum; }
			set
			{
				_minimum = value;
				if (_maximum < value)
				{
					_maximum = value;
				}
				Value = _value;
				Invalidate();
			}
		}

		public int Maximum
		{
			get { return _maximum; }
			set
			{
				_maximum = value;
				if (_minimum > value)
				{
					_minimum = value;
				}
				Value = _value;
				Invalidate();
			}
		}

		/// <summary>
		/// The value, kept between Minimum and Maximum.
		/// </summary>
		public int Value
		{
			get { return _value; }
			set
			{
				int newValue = Math.Max(_minimum, Math.Min(_maximum, value));
				if (newValue == _value)
				{
					return;
				}
				_value = newValue;
				Invalidate();
				if (ValueChange != null)
				{
					ValueChange(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The track, drawn over the whole control.
		/// </summary>
		public Bitmap SliderBackground
		{
			get { return _sliderBackground; }
			set
			{
				_sliderBackground = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The tracker images: normal, mouse over, dragged and disabled.
		/// </summary>
		public ImageListEx TrackerImageList
		{
			get { return _trackerImageList; }
			set
			{
				_trackerImageList = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Skinned draws SliderBackground; XPThemed draws a plain track XPThemedTrackDimension thick.
		/// </summary>
		public SliderStyle Style
		{
			get { return _style; }
			set
			{
				_style = value;
				Invalidate();
			}
		}

		public int XPThemedTrackDimension
		{
			get { return _xpThemedTrackDimension; }
			set
			{
				_xpThemedTrackDimension = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the slider scales with its form.
		/// </summary>
		public bool AllowScaleCore
		{
			get { return _allowScaleCore; }
			set { _allowScaleCore = value; }
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			if (_allowScaleCore)
			{
				base.ScaleControl(factor, specified);
			}
		}

		private Size TrackerSize
		{
			get
			{
				if (_trackerImageList != null && _trackerImageList.Images.Count > 0 && _trackerImageList.Images[0] != null)
				{
					Size size = IsBlank(_trackerImageList.Images[0]) ? _trackerImageList.ImageSize : _trackerImageList.Images[0].Size;
					if (size.Width > 1 || size.Height > 1)
					{
						return size;
					}
				}
				return _vertical ? new Size(Width, 8) : new Size(8, Height);
			}
		}

		/// <summary>
		/// The length the tracker's leading edge can travel.
		/// </summary>
		private int TravelLength
		{
			get { return Math.Max(1, _vertical ? Height - TrackerSize.Height : Width - TrackerSize.Width); }
		}

		private Rectangle TrackerBounds
		{
			get
			{
				Size size = TrackerSize;
				int range = _maximum - _minimum;
				int offset = range == 0 ? 0 : (int)Math.Round((double)(_value - _minimum) * TravelLength / range);
				return _vertical
					? new Rectangle((Width - size.Width) / 2, offset, size.Width, size.Height)
					: new Rectangle(offset, (Height - size.Height) / 2, size.Width, size.Height);
			}
		}

		private static bool IsBlank(Image image)
		{
			return image == null || (image.Width <= 1 && image.Height <= 1);
		}

		private void SetValueFromPoint(Point point)
		{
			Size size = TrackerSize;
			int position = _vertical ? point.Y - size.Height / 2 : point.X - size.Width / 2;
			int range = _maximum - _minimum;
			Value = _minimum + (int)Math.Round((double)position * range / TravelLength);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				Focus();
				_dragging = true;
				SetValueFromPoint(e.Location);
				Invalidate();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_dragging)
			{
				SetValueFromPoint(e.Location);
			}
			bool hot = TrackerBounds.Contains(e.Location);
			if (hot != _hot)
			{
				_hot = hot;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_dragging = false;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_hot = false;
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Up:
					Value = _value - 1;
					break;
				case Keys.Right:
				case Keys.Down:
					Value = _value + 1;
					break;
				case Keys.Home:
					Value = _minimum;
					break;
				case Keys.End:
					Value = _maximum;
					break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			if (_style == SliderStyle.Skinned && !IsBlank(_sliderBackground))
			{
				g.DrawImage(_sliderBackground, ClientRectangle);
			}
			else
			{
				int thickness = Math.Max(1, _xpThemedTrackDimension);
				Rectangle track = _vertical
					? new Rectangle((Width - thickness) / 2, 0, thickness, Height)
					: new Rectangle(0, (Height - thickness) / 2, Width, thickness);
				ControlPaint.DrawBorder3D(g, track, Border3DStyle.Sunken);
			}

			Rectangle tracker = TrackerBounds;
			int index = !Enabled ? TrackerDisabled : _dragging ? TrackerPressed : _hot ? TrackerHot : TrackerNormal;
			Image image = null;
			if (_trackerImageList != null && _trackerImageList.Images.Count > 0)
			{
				image = _trackerImageList.Images[Math.Min(index, _trackerImageList.Images.Count - 1)];
			}
			if (IsBlank(image))
			{
				ControlPaint.DrawButton(g, tracker, Enabled ? ButtonState.Normal : ButtonState.Inactive);
				return;
			}

			Color key = _trackerImageList.TransparentColor;
			if (key.IsEmpty || key == Color.Transparent)
			{
				g.DrawImage(image, tracker);
				return;
			}
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorKey(key, key);
				g.DrawImage(image, tracker, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
	}
}
