/*
 * Draws a custom-painted button: a face image filling the client area, swapped for the hover face
 * while the mouse is over an enabled control, with an optional image and text on top laid out as
 * one block. The mouse handlers keep two flags, _hover and _pressed, that OnPaint reads, and each
 * change calls Invalidate so the next paint shows it. With repeat-on-hold, a left press starts a
 * timer whose ticks raise Click until release, and _repeatFired stops the release from adding one
 * more. The timer and the tooltip are created only when first needed, and Dispose releases both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// A button drawn from images over a transparent background: ButtonImage is the face,
	/// ButtonImageHover the face while the mouse is over it. Image and Text are laid out side by
	/// side, PadMiddle pixels apart, placed by Alignment and shifted by PadLeft and PadTop.
	/// RepeatOnHold raises Click again and again while the left button is held down.
	/// </summary>
	public class TransparentButton : Control
	{
		private Image _buttonImage;
		private Image _buttonImageHover;
		private Image _image;
		private ContentAlignment _alignment = ContentAlignment.MiddleCenter;
		private int _padLeft;
		private int _padMiddle;
		private int _padTop;
		private bool _repeatOnHold;
		/// <summary>
		/// Milliseconds before the first repeated Click; the later ones follow every
		/// _repeatOnHoldInterval ms. Held for 2 s with the defaults, Click fires at about 1000,
		/// 1333, 1667 and 2000 ms.
		/// </summary>
		private int _repeatOnHoldInitialDelay = 1000;
		private int _repeatOnHoldInterval = 333;
		private bool _showPress;
		private string _tooltip;
		private ToolTip _toolTip;

		private bool _hover;
		private bool _pressed;
		/// <summary>
		/// Set when a held button has already raised Click, so the release raises no extra Click.
		/// </summary>
		private bool _repeatFired;
		private Timer _repeatTimer;

		public TransparentButton()
		{
			// Needed before BackColor can be set to Transparent; WinForms rejects a transparent
			// back color on a control without this style.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// Double buffering with all painting done in WM_PAINT keeps hover and press repaints
			// from flickering. ResizeRedraw repaints the whole control on resize, because the
			// aligned content position depends on the client size.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			BackColor = Color.Transparent;
		}

		#region Properties

		public Image ButtonImage
		{
			get { return _buttonImage; }
			set { _buttonImage = value; Invalidate(); }
		}

		public Image ButtonImageHover
		{
			get { return _buttonImageHover; }
			set { _buttonImageHover = value; Invalidate(); }
		}

		public Image Image
		{
			get { return _image; }
			set { _image = value; Invalidate(); }
		}

		public ContentAlignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; Invalidate(); }
		}

		public int PadLeft
		{
			get { return _padLeft; }
			set { _padLeft = value; Invalidate(); }
		}

		public int PadMiddle
		{
			get { return _padMiddle; }
			set { _padMiddle = value; Invalidate(); }
		}

		public int PadTop
		{
			get { return _padTop; }
			set { _padTop = value; Invalidate(); }
		}

		public bool RepeatOnHold
		{
			get { return _repeatOnHold; }
			set { _repeatOnHold = value; }
		}

		public int RepeatOnHoldInitialDelay
		{
			get { return _repeatOnHoldInitialDelay; }
			set { _repeatOnHoldInitialDelay = value; }
		}

		public int RepeatOnHoldInterval
		{
			get { return _repeatOnHoldInterval; }
			set { _repeatOnHoldInterval = value; }
		}

		/// <summary>
		/// When true the content moves one pixel down and right while the button is pressed.
		/// </summary>
		public bool ShowPress
		{
			get { return _showPress; }
			set { _showPress = value; }
		}

		public string Tooltip
		{
			get { return _tooltip; }
			set
			{
				_tooltip = value;
				// The ToolTip is created on the first set only and reused after that; Dispose
				// releases it.
				if (_toolTip == null)
					_toolTip = new ToolTip();
				_toolTip.SetToolTip(this, value);
			}
		}

		#endregion

		#region Mouse

		protected override void OnMouseEnter(EventArgs e)
		{
			_hover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_hover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the left button presses the button or starts repeating; other buttons still
			// reach the base handler.
			if (e.Button == MouseButtons.Left)
			{
				_pressed = true;
				// Cleared on every new press, so an ordinary click after an earlier repeated hold
				// is not swallowed.
				_repeatFired = false;
				if (_repeatOnHold)
				{
					if (_repeatTimer == null)
					{
						_repeatTimer = new Timer();
						_repeatTimer.Tick += new EventHandler(RepeatTimer_Tick);
					}
					// Timer.Interval must be positive, so a zero or negative delay is clamped to 1
					// ms.
					_repeatTimer.Interval = Math.Max(1, _repeatOnHoldInitialDelay);
					_repeatTimer.Start();
				}
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Stopping here ends repetition on release. The Click that WinForms raises for the
			// release goes through OnClick, which drops it if a repeat already fired.
			if (_repeatTimer != null)
				_repeatTimer.Stop();
			_pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// A release after the held button has repeated is not one more click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (_repeatFired)
				return;
			base.OnClick(e);
		}

		private void RepeatTimer_Tick(object sender, EventArgs e)
		{
			// Stops the timer if the press has ended or the control was disabled while held, so
			// neither case raises Click.
			if (!_pressed || !Enabled)
			{
				_repeatTimer.Stop();
				return;
			}
			_repeatFired = true;
			// After the first tick the timer switches from the initial delay to the repeat
			// interval, again clamped to at least 1 ms.
			_repeatTimer.Interval = Math.Max(1, _repeatOnHoldInterval);
			// Calls base.OnClick directly, so the repeat is not blocked by the _repeatFired check
			// in this class's OnClick.
			base.OnClick(EventArgs.Empty);
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// The hover face is used only when the control is enabled and a hover face is set.
			// Otherwise the normal face is used, and with neither set no face is drawn.
			Image face = (_hover && Enabled && _buttonImageHover != null) ? _buttonImageHover : _buttonImage;
			if (face != null)
				g.DrawImage(face, ClientRectangle);

			string text = Text;
			Size imageSize = (_image != null) ? _image.Size : Size.Empty;
			Size textSize = (text != null && text.Length > 0) ? TextRenderer.MeasureText(g, text, Font, Size.Empty, TextFormatFlags.NoPadding) : Size.Empty;
			// Image and text form one block whose width is their sum plus the gap and whose height
			// is the taller of the two. Example: a 16x16 image, 40x13 text and PadMiddle 4 give a
			// 60x16 block. With MiddleCenter in a 100x30 control its corner is (20, 7), so the
			// image sits at (20, 7) and the text at (40, 8).
			int contentWidth = imageSize.Width + _padMiddle + textSize.Width;
			int contentHeight = Math.Max(imageSize.Height, textSize.Height);

			Point origin = AlignContent(new Size(contentWidth, contentHeight));
			origin.Offset(_padLeft, _padTop);
			if (_pressed && _showPress)
				origin.Offset(1, 1);

			if (_image != null)
			{
				Point imageLocation = new Point(origin.X, origin.Y + (contentHeight - imageSize.Height) / 2);
				// A disabled control draws the image grayed through ControlPaint and, below, the
				// text in GrayText.
				if (Enabled)
					g.DrawImage(_image, new Rectangle(imageLocation, imageSize));
				else
					ControlPaint.DrawImageDisabled(g, _image, imageLocation.X, imageLocation.Y, Color.Transparent);
			}
			// Empty or null text measures as Size.Empty and is skipped, though PadMiddle has still
			// widened the block.
			if (textSize.Width > 0)
			{
				Point textLocation = new Point(origin.X + imageSize.Width + _padMiddle, origin.Y + (contentHeight - textSize.Height) / 2);
				Color color = Enabled ? ForeColor : SystemColors.GrayText;
				TextRenderer.DrawText(g, text, Font, textLocation, color, TextFormatFlags.NoPadding);
			}
		}

		/// <summary>
		/// The top-left corner of a block of the given size placed in the client area by Alignment.
		/// </summary>
		private Point AlignContent(Size content)
		{
			Rectangle area = ClientRectangle;
			int x;
			int y;
			switch (_alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					x = area.Left;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					x = area.Right - content.Width;
					break;
				// The centre columns (TopCenter, MiddleCenter, BottomCenter) fall here. A block
				// wider than the area gets a negative offset, e.g. 120 wide in 100 gives x = -10,
				// so it spills equally past both sides.
				default:
					x = area.Left + (area.Width - content.Width) / 2;
					break;
			}
			// The vertical position is chosen on its own from the same Alignment value; the middle
			// rows fall to the default case.
			switch (_alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					y = area.Top;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					y = area.Bottom - content.Height;
					break;
				default:
					y = area.Top + (area.Height - content.Height) / 2;
					break;
			}
			return new Point(x, y);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// Text and Enabled both change what OnPaint draws (text size, disabled look), so each
			// change forces a repaint.
			Invalidate();
			base.OnTextChanged(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			Invalidate();
			base.OnEnabledChanged(e);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_repeatTimer != null)
					_repeatTimer.Dispose();
				if (_toolTip != null)
					_toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
