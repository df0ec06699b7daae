// Stand-in for SharpLibrary.WinControls.VScrollBarEx (SharpLibrary control library, not available):
// a WinForms vertical scroll bar that reports line, page and thumb moves as separate events, with
// the position already updated when they are raised.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class VScrollBarEx : VScrollBar
	{
		private ScrollBarExStyle _style = ScrollBarExStyle.Normal;
		private Color _arrowColor = SystemColors.ControlText;
		private Color _backgroundColor = SystemColors.ControlLight;
		private Color _borderColor = SystemColors.ControlDark;
		private Color _foregroundColor = SystemColors.Control;
		private Color _gripperDarkColor = SystemColors.ControlDark;
		private Color _gripperLightColor = SystemColors.ControlLight;
		private Color _pressedColor = SystemColors.ControlDark;

		public event EventHandler LineUp;
		public event EventHandler LineDown;
		public event EventHandler PageUp;
		public event EventHandler PageDown;
		/// <summary>The thumb was dragged up; delta is the number of positions, above 0.</summary>
		public event ThumbEventHandler ThumbUp;
		/// <summary>The thumb was dragged down; delta is the number of positions, above 0.</summary>
		public event ThumbEventHandler ThumbDown;
		public event EventHandler ThumbReleased;
		public event EventHandler StartingAutomaticScrolling;
		public event EventHandler StoppingAutomaticScrolling;

		/// <summary>
		/// The position, kept between Minimum and the last position that still fills a page
		/// (Maximum - LargeChange + 1).
		/// </summary>
		public int Position
		{
			get { return Value; }
			set { Value = Clamp(value); }
		}

		public ScrollBarExStyle Style
		{
			get { return _style; }
			set { _style = value; }
		}

		public Color ArrowColor
		{
			get { return _arrowColor; }
			set { _arrowColor = value; }
		}

		public Color BackgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; }
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; }
		}

		public Color ForegroundColor
		{
			get { return _foregroundColor; }
			set { _foregroundColor = value; }
		}

		public Color GripperDarkColor
		{
			get { return _gripperDarkColor; }
			set { _gripperDarkColor = value; }
		}

		public Color GripperLightColor
		{
			get { return _gripperLightColor; }
			set { _gripperLightColor = value; }
		}

		public Color PressedColor
		{
			get { return _pressedColor; }
			set { _pressedColor = value; }
		}

		private int Clamp(int value)
		{
			int last = Math.Max(Minimum, Maximum - LargeChange + 1);
			return Math.Max(Minimum, Math.Min(last, value));
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			int oldValue = Value;
			base.OnScroll(se);
			// The position is set before the events, so handlers read the new one.
			int newValue = Clamp(se.NewValue);
			if (newValue != Value)
			{
				Value = newValue;
			}

			switch (se.Type)
			{
				case ScrollEventType.SmallDecrement:
					Raise(LineUp);
					break;
				case ScrollEventType.SmallIncrement:
					Raise(LineDown);
					break;
				case ScrollEventType.LargeDecrement:
					Raise(PageUp);
					break;
				case ScrollEventType.LargeIncrement:
					Raise(PageDown);
					break;
				case ScrollEventType.ThumbTrack:
					if (newValue < oldValue && ThumbUp != null)
					{
						ThumbUp(this, oldValue - newValue);
					}
					else if (newValue > oldValue && ThumbDown != null)
					{
						ThumbDown(this, newValue - oldValue);
					}
					break;
				case ScrollEventType.ThumbPosition:
					Raise(ThumbReleased);
					break;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Raise(StartingAutomaticScrolling);
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Raise(StoppingAutomaticScrolling);
		}

		private void Raise(EventHandler handler)
		{
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
