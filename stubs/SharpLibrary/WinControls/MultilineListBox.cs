// Stand-in for SharpLibrary.WinControls.MultilineListBox (SharpLibrary control library, not
// available): a list whose items take several lines each, the item's text on the first line and its
// sub-items on the lines below. One item can be selected; a vertical scroll bar shows when the items
// don't fit.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// Paints a single-selection list of multi-line items itself, where each item is NumberOfLines
	/// lines of the taller of the two fonts plus padding, and that one height drives scrolling, hit
	/// testing and painting alike. Changes to the items, fonts, line count or size all go through
	/// UpdateScrollBar, which shows the vertical bar only when the items overflow and then
	/// repaints. SelectedIndex is the only path by which the selection changes; it scrolls the item
	/// into view and raises SelectedIndexChange. The horizontal bar is never shown, SelectedItems
	/// never holds more than one item, and AddRange adds through the inner list so that
	/// ItemsChanged runs only once.
	/// </summary>
	public class MultilineListBox : Control
	{
		private const int ItemPadding = 4;

		private readonly ItemCollection _items;
		private readonly List<MultilineListBoxItem> _selectedItems = new List<MultilineListBoxItem>();
		private readonly VScrollBarEx _verticalScrollBar = new VScrollBarEx();
		private readonly HScrollBarEx _horizontalScrollBar = new HScrollBarEx();
		private int _selectedIndex = -1;
		private int _numberOfLines = 2;
		private Font _itemFont;
		private Font _subItemFont;
		private Color _selectedItemBackColor = SystemColors.Highlight;
		private Color _selectedItemBorderColor = SystemColors.Highlight;
		private Color _selectedItemForeColor = SystemColors.HighlightText;
		private Color _selectedItemUnfocusColor = SystemColors.Control;
		private bool _drawDividerLine;
		private BorderStyleEx _borderStyleEx = BorderStyleEx.None;

		/// <summary>
		/// Raised when the selected item changes, by the user or by code.
		/// </summary>
		public event EventHandler SelectedIndexChange;

		public MultilineListBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			_items = new ItemCollection(this);
			_verticalScrollBar.Visible = false;
			_horizontalScrollBar.Visible = false;
			_verticalScrollBar.ValueChanged += delegate { Invalidate(); };
		}

		public ItemCollection Items
		{
			get { return _items; }
		}

		/// <summary>
		/// The selected item, or null.
		/// </summary>
		public MultilineListBoxItem SelectedItem
		{
			get { return _selectedIndex >= 0 && _selectedIndex < _items.Count ? _items[_selectedIndex] : null; }
		}

		public List<MultilineListBoxItem> SelectedItems
		{
			get { return _selectedItems; }
		}

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (value < -1 || value >= _items.Count)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				if (value == _selectedIndex)
				{
					return;
				}
				_selectedIndex = value;
				_selectedItems.Clear();
				if (value >= 0)
				{
					_selectedItems.Add(_items[value]);
					EnsureVisible(value);
				}
				Invalidate();
				if (SelectedIndexChange != null)
				{
					SelectedIndexChange(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The number of lines each item takes: its text and up to this many less one sub-items.
		/// </summary>
		public int NumberOfLines
		{
			get { return _numberOfLines; }
			set
			{
				_numberOfLines = Math.Max(1, value);
				UpdateScrollBar();
			}
		}

		public Font ItemFont
		{
			get { return _itemFont ?? Font; }
			set
			{
				_itemFont = value;
				UpdateScrollBar();
			}
		}

		public Font SubItemFont
		{
			get { return _subItemFont ?? Font; }
			set
			{
				_subItemFont = value;
				UpdateScrollBar();
			}
		}

		public Color SelectedItemBackColor
		{
			get { return _selectedItemBackColor; }
			set { _selectedItemBackColor = value; Invalidate(); }
		}

		public Color SelectedItemBorderColor
		{
			get { return _selectedItemBorderColor; }
			set { _selectedItemBorderColor = value; Invalidate(); }
		}

		/// <summary>
		/// The text colour of the selected item while the list has the focus.
		/// </summary>
		public Color SelectedItemForeColor
		{
			get { return _selectedItemForeColor; }
			set { _selectedItemForeColor = value; Invalidate(); }
		}

		/// <summary>
		/// The back colour of the selected item while the list doesn't have the focus.
		/// </summary>
		public Color SelectedItemUnfocusColor
		{
			get { return _selectedItemUnfocusColor; }
			set { _selectedItemUnfocusColor = value; Invalidate(); }
		}

		/// <summary>
		/// Draws a line between items.
		/// </summary>
		public bool DrawDividerLine
		{
			get { return _drawDividerLine; }
			set { _drawDividerLine = value; Invalidate(); }
		}

		public BorderStyleEx BorderStyleEx
		{
			get { return _borderStyleEx; }
			set { _borderStyleEx = value; Invalidate(); }
		}

		public VScrollBarEx VerticalScrollBar
		{
			get { return _verticalScrollBar; }
		}

		/// <summary>
		/// Kept hidden: lines that don't fit are cut at the right edge.
		/// </summary>
		public HScrollBarEx HorizontalScrollBar
		{
			get { return _horizontalScrollBar; }
		}

		private int LineHeight
		{
			get { return Math.Max(ItemFont.Height, SubItemFont.Height); }
		}

		private int ItemHeight
		{
			get { return _numberOfLines * LineHeight + ItemPadding; }
		}

		private int VisibleItems
		{
			get { return Math.Max(1, ClientSize.Height / ItemHeight); }
		}

		private int FirstVisible
		{
			get { return _verticalScrollBar.Visible ? _verticalScrollBar.Value : 0; }
		}

		internal void ItemsChanged()
		{
			if (_selectedIndex >= _items.Count)
			{
				_selectedIndex = -1;
				_selectedItems.Clear();
			}
			UpdateScrollBar();
		}

		private void UpdateScrollBar()
		{
			bool needed = _items.Count * ItemHeight > ClientSize.Height;
			if (needed)
			{
				if (!Controls.Contains(_verticalScrollBar))
				{
					Controls.Add(_verticalScrollBar);
				}
				_verticalScrollBar.SetBounds(ClientSize.Width - _verticalScrollBar.Width, 0, _verticalScrollBar.Width, ClientSize.Height);
				_verticalScrollBar.Minimum = 0;
				_verticalScrollBar.Maximum = _items.Count - 1;
				_verticalScrollBar.LargeChange = VisibleItems;
				_verticalScrollBar.SmallChange = 1;
				_verticalScrollBar.Position = _verticalScrollBar.Value;
			}
			else if (_verticalScrollBar.Visible)
			{
				_verticalScrollBar.Value = 0;
			}
			_verticalScrollBar.Visible = needed;
			Invalidate();
		}

		private void EnsureVisible(int index)
		{
			if (!_verticalScrollBar.Visible)
			{
				return;
			}
			if (index < _verticalScrollBar.Value)
			{
				_verticalScrollBar.Position = index;
			}
			else if (index >= _verticalScrollBar.Value + VisibleItems)
			{
				_verticalScrollBar.Position = index - VisibleItems + 1;
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			UpdateScrollBar();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBar();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateScrollBar();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int index = FirstVisible + e.Y / ItemHeight;
			if (e.Button == MouseButtons.Left && index < _items.Count)
			{
				SelectedIndex = index;
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (_verticalScrollBar.Visible)
			{
				_verticalScrollBar.Position = _verticalScrollBar.Value - e.Delta / 120;
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Up && _selectedIndex > 0)
			{
				SelectedIndex = _selectedIndex - 1;
			}
			else if (e.KeyCode == Keys.Down && _selectedIndex < _items.Count - 1)
			{
				SelectedIndex = _selectedIndex + 1;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int width = ClientSize.Width - (_verticalScrollBar.Visible ? _verticalScrollBar.Width : 0);
			int itemHeight = ItemHeight;
			int lineHeight = LineHeight;

			for (int index = FirstVisible, y = 0; index < _items.Count && y < ClientSize.Height; index++, y += itemHeight)
			{
				MultilineListBoxItem item = _items[index];
				Rectangle bounds = new Rectangle(0, y, width, itemHeight);
				Color foreColor = ForeColor;
				if (index == _selectedIndex)
				{
					using (SolidBrush brush = new SolidBrush(Focused ? _selectedItemBackColor : _selectedItemUnfocusColor))
					{
						g.FillRectangle(brush, bounds);
					}
					using (Pen pen = new Pen(_selectedItemBorderColor))
					{
						g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
					}
					if (Focused)
					{
						foreColor = _selectedItemForeColor;
					}
				}

				Rectangle line = new Rectangle(ItemPadding, y + ItemPadding / 2, width - 2 * ItemPadding, lineHeight);
				using (Font font = new Font(ItemFont, item.FontStyle))
				{
					TextRenderer.DrawText(g, item.Text, font, line, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
				for (int sub = 0; sub < item.SubItems.Count && sub < _numberOfLines - 1; sub++)
				{
					line.Y += lineHeight;
					MultilineListBoxSubItem subItem = item.SubItems[sub];
					using (Font font = new Font(SubItemFont, subItem.FontStyle))
					{
						TextRenderer.DrawText(g, subItem.Text, font, line, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
					}
				}

				if (_drawDividerLine)
				{
					using (Pen pen = new Pen(SystemColors.ControlLight))
					{
						g.DrawLine(pen, 0, y + itemHeight - 1, width, y + itemHeight - 1);
					}
				}
			}

			if (_borderStyleEx == BorderStyleEx.FixedSingle)
			{
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
		}

		public class ItemCollection : Collection<MultilineListBoxItem>
		{
			private readonly MultilineListBox _owner;

			internal ItemCollection(MultilineListBox owner)
			{
				_owner = owner;
			}

			public void AddRange(MultilineListBoxItem[] items)
			{
				foreach (MultilineListBoxItem item in items)
				{
					Items.Add(item);
				}
				_owner.ItemsChanged();
			}

			protected override void InsertItem(int index, MultilineListBoxItem item)
			{
				base.InsertItem(index, item);
				_owner.ItemsChanged();
			}

			protected override void SetItem(int index, MultilineListBoxItem item)
			{
				base.SetItem(index, item);
				_owner.ItemsChanged();
			}

			protected override void RemoveItem(int index)
			{
				base.RemoveItem(index);
				_owner.ItemsChanged();
			}

			protected override void ClearItems()
			{
				base.ClearItems();
				_owner.ItemsChanged();
			}
		}
	}
}
