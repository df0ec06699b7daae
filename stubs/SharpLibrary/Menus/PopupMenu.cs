// Stand-in for SharpLibrary.Menus.PopupMenu (SharpLibrary control library, not available):
// a context menu of PopupMenuItems shown at a point of a control, drawn as a WinForms
// ContextMenuStrip with the colours and font the caller gives.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.Menus
{
	public class PopupMenu
	{
		private readonly MenuItemCollection _menuItems = new MenuItemCollection();
		private Font _font = SystemFonts.MenuFont;
		private PopupMenuStyle _style = PopupMenuStyle.Standard;
		private Color _stripGradientStartColor = SystemColors.ControlLightLight;
		private Color _stripGradientEndColor = SystemColors.Control;
		private Color _selectedItemColor = SystemColors.Highlight;

		public MenuItemCollection MenuItems
		{
			get { return _menuItems; }
		}

		public Font Font
		{
			get { return _font; }
			set { _font = value; }
		}

		public PopupMenuStyle Style
		{
			get { return _style; }
			set { _style = value; }
		}

		/// <summary>
		/// The colours of the strip down the left of the menu, from its left edge to its right.
		/// </summary>
		public Color StripGradientStartColor
		{
			get { return _stripGradientStartColor; }
			set { _stripGradientStartColor = value; }
		}

		public Color StripGradientEndColor
		{
			get { return _stripGradientEndColor; }
			set { _stripGradientEndColor = value; }
		}

		/// <summary>
		/// The back colour of the item under the mouse.
		/// </summary>
		public Color SelectedItemColor
		{
			get { return _selectedItemColor; }
			set { _selectedItemColor = value; }
		}

		/// <summary>
		/// Shows the menu with its top-left corner at a point of the control.
		/// </summary>
		public void Show(Control control, Point location)
		{
			ContextMenuStrip strip = new ContextMenuStrip();
			strip.Font = _font;
			if (_style == PopupMenuStyle.OfficeXP)
			{
				strip.Renderer = new ToolStripProfessionalRenderer(new MenuColors(this));
			}
			foreach (PopupMenuItem item in _menuItems)
			{
				PopupMenuItem menuItem = item;
				strip.Items.Add(item.Text, null, delegate { menuItem.PerformClick(); });
			}
			// The strip is thrown away once closed and its item chosen.
			strip.Closed += delegate { control.BeginInvoke(new MethodInvoker(strip.Dispose)); };
			strip.Show(control, location);
		}

		public class MenuItemCollection : List<PopupMenuItem>
		{
		}

		private class MenuColors : ProfessionalColorTable
		{
			private readonly PopupMenu _menu;

			public MenuColors(PopupMenu menu)
			{
				_menu = menu;
			}

			public override Color ImageMarginGradientBegin
			{
				get { return _menu._stripGradientStartColor; }
			}

			public override Color ImageMarginGradientMiddle
			{
				get { return _menu._stripGradientStartColor; }
			}

			public override Color ImageMarginGradientEnd
			{
				get { return _menu._stripGradientEndColor; }
			}

			public override Color MenuItemSelected
			{
				get { return _menu._selectedItemColor; }
			}
		}
	}
}
