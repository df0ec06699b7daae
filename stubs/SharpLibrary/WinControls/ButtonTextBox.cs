// Stand-in for SharpLibrary.WinControls.ButtonTextBox (SharpLibrary control library, not available):
// a text box with buttons inside its right edge (such as a "..." button that opens a drop-down).

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	/// <summary>
	/// Lays out the buttons in its collection inside the right edge and lays them out again
	/// whenever the collection, margin, width or size changes; BorderColor and DrawFlat are only
	/// stored and change nothing drawn here.
	/// </summary>
	public class ButtonTextBox : TextBoxEx
	{
		private readonly ButtonCollection _buttons;
		private int _buttonsMargin = 1;
		private int _buttonsWidth = 24;
		private Color _borderColor = SystemColors.ControlDark;
		private bool _drawFlat;

		public ButtonTextBox()
		{
			_buttons = new ButtonCollection(this);
		}

		/// <summary>
		/// The buttons, laid out from the right edge inwards in the order they were added.
		/// </summary>
		public ButtonCollection Buttons
		{
			get { return _buttons; }
		}

		public int ButtonsMargin
		{
			get { return _buttonsMargin; }
			set
			{
				_buttonsMargin = value;
				LayoutButtons();
			}
		}

		public int ButtonsWidth
		{
			get { return _buttonsWidth; }
			set
			{
				_buttonsWidth = value;
				LayoutButtons();
			}
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; }
		}

		public bool DrawFlat
		{
			get { return _drawFlat; }
			set { _drawFlat = value; }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutButtons();
		}

		internal void LayoutButtons()
		{
			int right = ClientSize.Width - _buttonsMargin;
			int height = Math.Max(0, ClientSize.Height - 2 * _buttonsMargin);
			foreach (ButtonEx button in _buttons)
			{
				right -= _buttonsWidth;
				button.SetBounds(right, _buttonsMargin, _buttonsWidth, height);
				right -= _buttonsMargin;
			}
		}

		public class ButtonCollection : Collection<ButtonEx>
		{
			private readonly ButtonTextBox _owner;

			internal ButtonCollection(ButtonTextBox owner)
			{
				_owner = owner;
			}

			public void AddRange(ButtonEx[] buttons)
			{
				foreach (ButtonEx button in buttons)
				{
					Add(button);
				}
			}

			protected override void InsertItem(int index, ButtonEx item)
			{
				base.InsertItem(index, item);
				if (!_owner.Controls.Contains(item))
				{
					_owner.Controls.Add(item);
				}
				_owner.LayoutButtons();
			}

			protected override void RemoveItem(int index)
			{
				_owner.Controls.Remove(this[index]);
				base.RemoveItem(index);
				_owner.LayoutButtons();
			}
		}
	}
}
