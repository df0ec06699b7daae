// Stand-in for SharpLibrary.WinControls.NavigationBar (SharpLibrary control library, not available):
// an Outlook-style bar that shows one of its panels at a time, with the panel's title in a header
// above it and a button for each panel below it.

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// Draws a header with the selected panel's title, a gripper strip, and one 32-pixel button per
	/// panel stacked at the bottom, and gives every panel the space between the header and the
	/// gripper, showing only the selected one. Clicking a button or setting SelectedPanelIndex
	/// swaps the visible panel and raises SelectedPanelIndexChange only when the panel actually
	/// changes. Adding or removing panels falls back to the first panel whenever none is selected.
	/// BeginInit does nothing and EndInit only lays out the panels; the gripper is drawn but can't
	/// be dragged, and FooterSettings is only held.
	/// </summary>
	public class NavigationBar : Control, ISupportInitialize
	{
		private const int HeaderHeight = 25;
		private const int GripperHeight = 7;
		private const int ButtonHeight = 32;

		private readonly PanelCollection _panels;
		private readonly NavigationBarFooterSettings _footerSettings = new NavigationBarFooterSettings();
		private readonly GradientColor _gripperGradientColor = new GradientColor(Color.FromArgb(89, 135, 214), Color.FromArgb(0, 45, 150));
		private readonly GradientColor _headerGradientColor = new GradientColor(Color.FromArgb(89, 135, 214), Color.FromArgb(0, 45, 150));
		private readonly GradientColor _normalGradientColor = new GradientColor(Color.FromArgb(227, 239, 255), Color.FromArgb(123, 164, 224));
		private Color _borderColor = Color.FromArgb(0, 45, 150);
		private Color _headerBorderColor = Color.FromArgb(0, 45, 150);
		private ImageListEx _smallImageList;
		private NavigationPanel _selectedPanel;

		/// <summary>
		/// Raised when another panel is selected, by the user or by code.
		/// </summary>
		public event NavigationBarSelectedPanelIndexChangeEventHandler SelectedPanelIndexChange;

		public NavigationBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			_panels = new PanelCollection(this);
		}

		public PanelCollection Panels
		{
			get { return _panels; }
		}

		/// <summary>
		/// The index of the panel shown, or -1 when there is none.
		/// </summary>
		public int SelectedPanelIndex
		{
			get { return _selectedPanel != null ? _panels.IndexOf(_selectedPanel) : -1; }
			set
			{
				if (value < -1 || value >= _panels.Count)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				NavigationPanel panel = value >= 0 ? _panels[value] : null;
				bool changed = panel != _selectedPanel;
				_selectedPanel = panel;
				LayoutPanels();
				if (changed && SelectedPanelIndexChange != null)
				{
					SelectedPanelIndexChange(this, value);
				}
			}
		}

		public NavigationBarFooterSettings FooterSettings
		{
			get { return _footerSettings; }
		}

		public GradientColor GripperGradientColor
		{
			get { return _gripperGradientColor; }
		}

		public GradientColor HeaderGradientColor
		{
			get { return _headerGradientColor; }
		}

		/// <summary>
		/// The gradient of the panel buttons; the selected one is drawn the other way round.
		/// </summary>
		public GradientColor NormalGradientColor
		{
			get { return _normalGradientColor; }
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		public Color HeaderBorderColor
		{
			get { return _headerBorderColor; }
			set
			{
				_headerBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The icons of the panel buttons, by the panels' SmallImageIndex.
		/// </summary>
		public ImageListEx SmallImageList
		{
			get { return _smallImageList; }
			set
			{
				_smallImageList = value;
				Invalidate();
			}
		}

		private Rectangle ButtonBounds(int index)
		{
			int top = Height - 1 - (_panels.Count - index) * ButtonHeight;
			return new Rectangle(1, top, Width - 2, ButtonHeight);
		}

		internal void PanelsChanged()
		{
			if (_selectedPanel != null && !_panels.Contains(_selectedPanel))
			{
				_selectedPanel = null;
			}
			if (_selectedPanel == null && _panels.Count > 0)
			{
				_selectedPanel = _panels[0];
			}
			LayoutPanels();
		}

		private void LayoutPanels()
		{
			int top = HeaderHeight;
			int height = Math.Max(0, Height - HeaderHeight - GripperHeight - _panels.Count * ButtonHeight - 1);
			foreach (NavigationPanel panel in _panels)
			{
				panel.SetBounds(1, top, Math.Max(0, Width - 2), height);
				panel.Visible = panel == _selectedPanel;
			}
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutPanels();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int i = 0; i < _panels.Count; i++)
			{
				if (ButtonBounds(i).Contains(e.Location))
				{
					SelectedPanelIndex = i;
					return;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
			FillGradient(g, header, _headerGradientColor.Start, _headerGradientColor.End);
			using (Pen pen = new Pen(_headerBorderColor))
			{
				g.DrawLine(pen, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
			}
			if (_selectedPanel != null)
			{
				using (Font font = new Font(Font, FontStyle.Bold))
				{
					TextRenderer.DrawText(g, _selectedPanel.Title, font, new Rectangle(4, 0, Width - 8, HeaderHeight),
						Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
			}

			Rectangle gripper = new Rectangle(1, Height - 1 - _panels.Count * ButtonHeight - GripperHeight, Width - 2, GripperHeight);
			FillGradient(g, gripper, _gripperGradientColor.Start, _gripperGradientColor.End);

			for (int i = 0; i < _panels.Count; i++)
			{
				NavigationPanel panel = _panels[i];
				Rectangle button = ButtonBounds(i);
				if (panel == _selectedPanel)
				{
					FillGradient(g, button, _normalGradientColor.End, _normalGradientColor.Start);
				}
				else
				{
					FillGradient(g, button, _normalGradientColor.Start, _normalGradientColor.End);
				}
				using (Pen pen = new Pen(_borderColor))
				{
					g.DrawLine(pen, button.Left, button.Top, button.Right, button.Top);
				}

				int textLeft = button.Left + 6;
				if (_smallImageList != null && panel.SmallImageIndex >= 0 && panel.SmallImageIndex < _smallImageList.Images.Count
					&& _smallImageList.Images[panel.SmallImageIndex] != null)
				{
					Image image = _smallImageList.Images[panel.SmallImageIndex];
					g.DrawImage(image, textLeft, button.Top + (ButtonHeight - image.Height) / 2, image.Width, image.Height);
					textLeft += image.Width + 6;
				}
				using (Font font = new Font(Font, FontStyle.Bold))
				{
					TextRenderer.DrawText(g, panel.Title, font, new Rectangle(textLeft, button.Top, button.Right - textLeft, ButtonHeight),
						ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
			}

			using (Pen pen = new Pen(_borderColor))
			{
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}

		private static void FillGradient(Graphics g, Rectangle bounds, Color start, Color end)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
			{
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(bounds, start, end, LinearGradientMode.Vertical))
			{
				g.FillRectangle(brush, bounds);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			LayoutPanels();
		}

		public class PanelCollection : Collection<NavigationPanel>
		{
			private readonly NavigationBar _owner;

			internal PanelCollection(NavigationBar owner)
			{
				_owner = owner;
			}

			public void AddRange(NavigationPanel[] panels)
			{
				foreach (NavigationPanel panel in panels)
				{
					Add(panel);
				}
			}

			protected override void InsertItem(int index, NavigationPanel item)
			{
				base.InsertItem(index, item);
				_owner.Controls.Add(item);
				_owner.PanelsChanged();
			}

			protected override void RemoveItem(int index)
			{
				_owner.Controls.Remove(this[index]);
				base.RemoveItem(index);
				_owner.PanelsChanged();
			}
		}
	}
}
