// Stand-in for SharpLibrary.WinControls.TextBoxEx (SharpLibrary control library, not available):
// a WinForms text box with its own back colour while disabled and a border that can be turned off.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class TextBoxEx : TextBox
	{
		private Color _disableBackColor = SystemColors.Control;
		private Color _enabledBackColor = Color.Empty;
		private bool _drawBorder = true;

		/// <summary>
		/// The back colour shown while the box is disabled.
		/// </summary>
		public Color DisableBackColor
		{
			get { return _disableBackColor; }
			set
			{
				_disableBackColor = value;
				ApplyBackColor();
			}
		}

		public bool DrawBorder
		{
			get { return _drawBorder; }
			set
			{
				_drawBorder = value;
				BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None;
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			ApplyBackColor();
			base.OnEnabledChanged(e);
		}

		private void ApplyBackColor()
		{
			if (!Enabled)
			{
				if (_enabledBackColor.IsEmpty)
				{
					_enabledBackColor = BackColor;
				}
				BackColor = _disableBackColor;
			}
			else if (!_enabledBackColor.IsEmpty)
			{
				BackColor = _enabledBackColor;
				_enabledBackColor = Color.Empty;
			}
		}
	}
}
