// Stand-in for SharpLibrary.WinControls.NavigationSubPanel (SharpLibrary control library, not
// available): a part of a NavigationPanel holding the caller's controls, with an optional title strip.

using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class NavigationSubPanel : Panel
	{
		private const int HeaderHeight = 20;

		private string _title = "";
		private bool _showHeader = true;
		private Color _dividerColor = SystemColors.ControlDark;
		private Color _headerBottomBorderColor = SystemColors.ControlDark;

		public NavigationSubPanel()
		{
			ShowHeader = true;
		}

		public string Title
		{
			get { return _title; }
			set
			{
				_title = value ?? "";
				Invalidate();
			}
		}

		/// <summary>
		/// Shows the title in a strip at the top.
		/// </summary>
		public bool ShowHeader
		{
			get { return _showHeader; }
			set
			{
				_showHeader = value;
				Padding = new Padding(0, value ? HeaderHeight : 0, 0, 0);
				Invalidate();
			}
		}

		/// <summary>
		/// The line drawn under the sub-panel, dividing it from the next.
		/// </summary>
		public Color DividerColor
		{
			get { return _dividerColor; }
			set
			{
				_dividerColor = value;
				Invalidate();
			}
		}

		public Color HeaderBottomBorderColor
		{
			get { return _headerBottomBorderColor; }
			set
			{
				_headerBottomBorderColor = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_showHeader)
			{
				Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
				TextRenderer.DrawText(e.Graphics, _title, Font, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				using (Pen pen = new Pen(_headerBottomBorderColor))
				{
					e.Graphics.DrawLine(pen, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
				}
			}
			using (Pen pen = new Pen(_dividerColor))
			{
				e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
			}
		}
	}
}
