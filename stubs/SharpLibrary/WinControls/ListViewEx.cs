// Stand-in for SharpLibrary.WinControls.ListViewEx (SharpLibrary control library, not available):
// a WinForms list view whose virtual mode asks for each cell's text through QueryItemText, and whose
// column headers show which column the rows are sorted by.

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class ListViewEx : ListView
	{
		private SortOrder _sortOrder = SortOrder.None;
		private int _sortColumnIndex = -1;
		private bool _drawSortGlyphInVirtualMode;
		private bool _ignoreScrollBarThumbTrack;
		private Rectangle _emptyListTextPadding = Rectangle.Empty;
		private Color _flatArrowColor = SystemColors.ControlDarkDark;
		private Color _headerBackColor = SystemColors.Control;
		private Font _headerFont;
		private int _headerNumberOfLines = 1;
		private SortArrowStyle _sortArrowStyle = SortArrowStyle.Normal;
		private Color _sortedColumnBackColor = Color.Empty;

		/// <summary>
		/// Raised in virtual mode for the text of each cell shown.
		/// </summary>
		public event QueryItemTextHandler QueryItemText;

		public ListViewEx()
		{
			View = View.Details;
			// Rows draw as usual; the headers are drawn here, with the sort glyph.
			OwnerDraw = true;
		}

		/// <summary>
		/// The number of rows in virtual mode.
		/// </summary>
		public int VirtualItemCount
		{
			get { return VirtualListSize; }
			set { VirtualListSize = value; }
		}

		/// <summary>
		/// The indexes of the selected rows.
		/// </summary>
		public ArrayList SelectedVirtualItems
		{
			get { return new ArrayList(SelectedIndices); }
		}

		/// <summary>
		/// The order shown by the sort glyph of the sorted column.
		/// </summary>
		public SortOrder SortOrder
		{
			get { return _sortOrder; }
			set
			{
				_sortOrder = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Sorting of the rows themselves. In virtual mode the owner keeps the rows in order, so
		/// the value is only kept.
		/// </summary>
		public new SortOrder Sorting
		{
			get { return VirtualMode ? _sortOrder : base.Sorting; }
			set
			{
				if (!VirtualMode)
				{
					base.Sorting = value;
				}
			}
		}

		public void SetSortColumnIndex(int index)
		{
			_sortColumnIndex = index;
			Invalidate();
		}

		public bool DrawSortGlyphInVirtualMode
		{
			get { return _drawSortGlyphInVirtualMode; }
			set { _drawSortGlyphInVirtualMode = value; }
		}

		public bool IgnoreScrollBarThumbTrack
		{
			get { return _ignoreScrollBarThumbTrack; }
			set { _ignoreScrollBarThumbTrack = value; }
		}

		public Rectangle EmptyListTextPadding
		{
			get { return _emptyListTextPadding; }
			set { _emptyListTextPadding = value; }
		}

		public Color FlatArrowColor
		{
			get { return _flatArrowColor; }
			set { _flatArrowColor = value; }
		}

		public Color HeaderBackColor
		{
			get { return _headerBackColor; }
			set { _headerBackColor = value; }
		}

		public Font HeaderFont
		{
			get { return _headerFont ?? Font; }
			set { _headerFont = value; }
		}

		public int HeaderNumberOfLines
		{
			get { return _headerNumberOfLines; }
			set { _headerNumberOfLines = value; }
		}

		public SortArrowStyle SortArrowStyle
		{
			get { return _sortArrowStyle; }
			set { _sortArrowStyle = value; }
		}

		public Color SortedColumnBackColor
		{
			get { return _sortedColumnBackColor; }
			set { _sortedColumnBackColor = value; }
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawItem(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawSubItem(e);
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			base.OnDrawColumnHeader(e);
			Rectangle bounds = e.Bounds;
			using (SolidBrush brush = new SolidBrush(_headerBackColor))
			{
				e.Graphics.FillRectangle(brush, bounds);
			}
			ControlPaint.DrawBorder3D(e.Graphics, bounds, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);

			bool glyph = e.ColumnIndex == _sortColumnIndex && _sortOrder != SortOrder.None
				&& (!VirtualMode || _drawSortGlyphInVirtualMode);
			Rectangle textBounds = new Rectangle(bounds.X + 4, bounds.Y, bounds.Width - (glyph ? 20 : 8), bounds.Height);
			TextRenderer.DrawText(e.Graphics, e.Header.Text, HeaderFont, textBounds, ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak);

			if (glyph)
			{
				// A small triangle at the right: pointing up for ascending, down for descending.
				int x = bounds.Right - 12;
				int y = bounds.Top + bounds.Height / 2;
				Point[] triangle = _sortOrder == SortOrder.Ascending
					? new Point[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) }
					: new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
				using (SolidBrush brush = new SolidBrush(_flatArrowColor))
				{
					e.Graphics.FillPolygon(brush, triangle);
				}
			}
		}

		protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
		{
			int columns = Math.Max(1, Columns.Count);
			string[] texts = new string[columns];
			for (int column = 0; column < columns; column++)
			{
				string text = "";
				if (QueryItemText != null)
				{
					QueryItemText(e.ItemIndex, column, out text);
				}
				texts[column] = text ?? "";
			}
			e.Item = new ListViewItem(texts);
			base.OnRetrieveVirtualItem(e);
		}
	}
}
