// Stand-in for SharpLibrary.WinControls.PopupControl (SharpLibrary control library, not available):
// shows a control of the form (ChildControl, such as a category tree) in a drop-down window at a point
// of another control (ParentControl), and closes it again as DropDownCloseMode says.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class PopupControl : Component, ISupportInitialize
	{
		private Control _childControl;
		private Control _parentControl;
		private int _dropDownWidth = 150;
		private int _dropDownHeight = 200;
		private Color _dropDownBorderColor = SystemColors.WindowFrame;
		private DropDownCloseMode _dropDownCloseMode = DropDownCloseMode.Normal;
		private VisualStyle _visualStyle = VisualStyle.Windows;
		private DropDownForm _dropDown;
		private Timer _mouseWatch;
		private bool _mouseEntered;

		/// <summary>
		/// Raised after the drop-down has opened.
		/// </summary>
		public event EventHandler ShowDropDown;

		/// <summary>
		/// Raised before the drop-down closes by itself; setting Cancel keeps it open.
		/// </summary>
		public event PopupControlHideDropDownEventHandler HideDropDown;

		/// <summary>
		/// The control shown in the drop-down. It is hidden where it stands until the drop-down opens.
		/// </summary>
		public Control ChildControl
		{
			get { return _childControl; }
			set
			{
				if (_childControl == value)
				{
					return;
				}
				if (_childControl != null)
				{
					_childControl.Click -= new EventHandler(ChildControl_Click);
				}
				_childControl = value;
				if (_childControl != null)
				{
					_childControl.Visible = false;
					_childControl.Click += new EventHandler(ChildControl_Click);
				}
			}
		}

		/// <summary>
		/// The control the drop-down opens at.
		/// </summary>
		public Control ParentControl
		{
			get { return _parentControl; }
			set { _parentControl = value; }
		}

		public int DropDownWidth
		{
			get { return _dropDownWidth; }
			set { _dropDownWidth = value; }
		}

		public int DropDownHeight
		{
			get { return _dropDownHeight; }
			set { _dropDownHeight = value; }
		}

		public Color DropDownBorderColor
		{
			get { return _dropDownBorderColor; }
			set { _dropDownBorderColor = value; }
		}

		public DropDownCloseMode DropDownCloseMode
		{
			get { return _dropDownCloseMode; }
			set { _dropDownCloseMode = value; }
		}

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}

		/// <summary>
		/// Opens the drop-down with its top-left corner at the given point of ParentControl.
		/// </summary>
		public void ShowPopup(Point location)
		{
			if (_childControl == null || _parentControl == null)
			{
				return;
			}

			if (_dropDown == null || _dropDown.IsDisposed)
			{
				_dropDown = new DropDownForm(this);
			}
			_dropDown.BackColor = _dropDownBorderColor;
			if (_childControl.Parent != _dropDown)
			{
				if (_childControl.Parent != null)
				{
					_childControl.Parent.Controls.Remove(_childControl);
				}
				_childControl.Dock = DockStyle.Fill;
				_dropDown.Controls.Add(_childControl);
			}
			_childControl.Visible = true;

			Form owner = _parentControl.FindForm();
			if (owner != null && _dropDown.Owner != owner)
			{
				_dropDown.Owner = owner;
			}
			_dropDown.Bounds = new Rectangle(_parentControl.PointToScreen(location), new Size(_dropDownWidth, _dropDownHeight));
			_dropDown.Show();
			_childControl.Focus();

			if (_dropDownCloseMode == DropDownCloseMode.MouseLeave || _dropDownCloseMode == DropDownCloseMode.MouseMove
				|| _dropDownCloseMode == DropDownCloseMode.MouseOutCloseNoOnControlPoint)
			{
				if (_mouseWatch == null)
				{
					_mouseWatch = new Timer();
					_mouseWatch.Interval = 200;
					_mouseWatch.Tick += new EventHandler(MouseWatch_Tick);
				}
				_mouseEntered = false;
				_mouseWatch.Start();
			}

			if (ShowDropDown != null)
			{
				ShowDropDown(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Closes the drop-down.
		/// </summary>
		public void HidePopup()
		{
			if (_mouseWatch != null)
			{
				_mouseWatch.Stop();
			}
			if (_dropDown != null && !_dropDown.IsDisposed && _dropDown.Visible)
			{
				_dropDown.Hide();
			}
		}

		/// <summary>
		/// Closes the drop-down unless a HideDropDown handler cancels.
		/// </summary>
		private void RequestHide()
		{
			if (_dropDown == null || _dropDown.IsDisposed || !_dropDown.Visible)
			{
				return;
			}
			if (HideDropDown != null)
			{
				PopupEventArgs e = new PopupEventArgs(_dropDown, _childControl, false, _dropDown.Size);
				HideDropDown(e);
				if (e.Cancel)
				{
					return;
				}
			}
			HidePopup();
		}

		private void ChildControl_Click(object sender, EventArgs e)
		{
			if (_dropDownCloseMode == DropDownCloseMode.SingleClick)
			{
				RequestHide();
			}
		}

		private void MouseWatch_Tick(object sender, EventArgs e)
		{
			if (_dropDown == null || _dropDown.IsDisposed || !_dropDown.Visible)
			{
				_mouseWatch.Stop();
				return;
			}
			Point mouse = Control.MousePosition;
			if (_dropDown.Bounds.Contains(mouse))
			{
				_mouseEntered = true;
				return;
			}
			// The mouse has to have been over the drop-down before leaving it closes it.
			if (!_mouseEntered)
			{
				return;
			}
			if (_dropDownCloseMode == DropDownCloseMode.MouseOutCloseNoOnControlPoint && _parentControl != null
				&& _parentControl.RectangleToScreen(_parentControl.ClientRectangle).Contains(mouse))
			{
				return;
			}
			RequestHide();
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_mouseWatch != null)
				{
					_mouseWatch.Dispose();
					_mouseWatch = null;
				}
				if (_dropDown != null)
				{
					_dropDown.Dispose();
					_dropDown = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The borderless window the child control is shown in; its back colour is the border.
		/// </summary>
		private class DropDownForm : Form
		{
			private readonly PopupControl _popup;

			public DropDownForm(PopupControl popup)
			{
				_popup = popup;
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				Padding = new Padding(1);
				KeyPreview = true;
			}

			protected override void OnDeactivate(EventArgs e)
			{
				base.OnDeactivate(e);
				// Every mode closes when the user goes to another window.
				_popup.RequestHide();
			}

			protected override void OnKeyDown(KeyEventArgs e)
			{
				base.OnKeyDown(e);
				if (e.KeyCode == Keys.Escape)
				{
					_popup.HidePopup();
				}
			}

			protected override void OnFormClosing(FormClosingEventArgs e)
			{
				// Closed by the user: hide only, so the child control is kept for the next time.
				if (e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
					_popup.HidePopup();
				}
				base.OnFormClosing(e);
			}
		}
	}
}
