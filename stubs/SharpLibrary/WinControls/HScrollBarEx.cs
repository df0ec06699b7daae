// Stand-in for SharpLibrary.WinControls.HScrollBarEx (SharpLibrary control library, not available):
// a WinForms horizontal scroll bar carrying the colour settings its callers give it.

using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// Only stores the style and colour values set on it: nothing in this stub draws with them, so
	/// the bar looks like a plain HScrollBar.
	/// </summary>
	public class HScrollBarEx : HScrollBar
	{
		private ScrollBarExStyle _style = ScrollBarExStyle.Normal;
		private Color _arrowColor = SystemColors.ControlText;
		private Color _backgroundColor = SystemColors.ControlLight;
		private Color _borderColor = SystemColors.ControlDark;
		private Color _foregroundColor = SystemColors.Control;
		private Color _gripperDarkColor = SystemColors.ControlDark;
		private Color _gripperLightColor = SystemColors.ControlLight;
		private Color _pressedColor = SystemColors.ControlDark;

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
	}
}
