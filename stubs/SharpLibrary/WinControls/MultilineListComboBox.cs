// Stand-in for SharpLibrary.WinControls.MultilineListComboBox (SharpLibrary control library, not
// available): a combo box whose drop-down is a MultilineListBox. The box shows the text of the item
// selected in the list; clicking it opens the list, and picking an item closes it.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class MultilineListComboBox : Control
	{
		private readonly MultilineListBox _multilineList = new MultilineListBox();
		private readonly PopupControl _popup = new PopupControl();
		private int _horizontalMargin;
		private VisualStyle _visualStyle = VisualStyle.Windows;

		public MultilineListComboBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			_popup.ChildControl = _multilineList;
			_popup.ParentControl = this;
			_multilineList.SelectedIndexChange += new EventHandler(MultilineList_SelectedIndexChange);
		}

		/// <summary>
		/// The list shown in the drop-down.
		/// </summary>
		public MultilineListBox MultilineList
		{
			get { return _multilineList; }
		}

		public DropDownCloseMode DropDownCloseMode
		{
			get { return _popup.DropDownCloseMode; }
			set { _popup.DropDownCloseMode = value; }
		}

		public int DropDownHeight
		{
			get { return _popup.DropDownHeight; }
			set { _popup.DropDownHeight = value; }
		}

		public int DropDownWidth
		{
			get { return _popup.DropDownWidth; }
			set { _popup.DropDownWidth = value; }
		}

		/// <summary>
		/// Space left and right of the text in the box.
		/// </summary>
		public int HorizontalMargin
		{
			get { return _horizontalMargin; }
			set
			{
				_horizontalMargin = value;
				Invalidate();
			}
		}

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set
			{
				_visualStyle = value;
				_popup.VisualStyle = value;
			}
		}

		private void MultilineList_SelectedIndexChange(object sender, EventArgs e)
		{
			Invalidate();
			_popup.HidePopup();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && Enabled)
			{
				Focus();
				_popup.ShowPopup(new Point(0, Height));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int arrowWidth = SystemInformation.VerticalScrollBarWidth;
			Rectangle textRect = new Rectangle(2 + _horizontalMargin, 0, Width - arrowWidth - 4 - 2 * _horizontalMargin, Height);
			MultilineListBoxItem item = _multilineList.SelectedItem;
			if (item != null)
			{
				TextRenderer.DrawText(e.Graphics, item.Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			ControlPaint.DrawComboButton(e.Graphics, new Rectangle(Width - arrowWidth - 1, 1, arrowWidth, Height - 2),
				Enabled ? ButtonState.Normal : ButtonState.Inactive);
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_popup.Dispose();
				_multilineList.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
