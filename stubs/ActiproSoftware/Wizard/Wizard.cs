// Stand-in for ActiproSoftware.Wizard.Wizard (Actipro Wizard control, not available): a wizard that
// shows one WizardPage at a time under a header with the page's caption and description, and the
// Back, Next, Finish and Cancel buttons along the bottom.
// Next raises the page's NextButtonClick and moves to the following page unless a handler cancels;
// Back does the same with BackButtonClick. A page raises Load the first time it shows, and then the
// wizard raises AfterPageSelect. Finish (enabled on the last page) and Cancel raise
// FinishButtonClick and CancelButtonClick and leave the rest to the form.

using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard
{
	public class Wizard : Control
	{
		private const int HeaderHeight = 64;
		private const int ButtonAreaHeight = 48;
		private const int ButtonHeight = 23;
		private const int ButtonSpacing = 6;

		private readonly PageCollection _pages;
		private readonly Button _backButton = new Button();
		private readonly Button _nextButton = new Button();
		private readonly Button _finishButton = new Button();
		private readonly Button _cancelButton = new Button();
		private WizardPage _selectedPage;
		private Image _buttonAreaBackgroundImage;
		private Image _headerBackgroundImage;
		private Image _headerImage;
		private int _helpButtonWidth = 75;
		private Font _pageCaptionFont;
		private int _pageCaptionOffset = 8;
		private Color _pageDescriptionColor = SystemColors.ControlText;
		private Font _pageDescriptionFont;
		private int _pageDescriptionOffset = 8;
		private WizardAcceptButtonDefault _formAcceptButton = WizardAcceptButtonDefault.None;
		private WizardCancelButtonDefault _formCancelButton = WizardCancelButtonDefault.False;

		/// <summary>
		/// Raised after another page has been selected.
		/// </summary>
		public event EventHandler AfterPageSelect;

		public event EventHandler FinishButtonClick;

		public event EventHandler CancelButtonClick;

		public Wizard()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			_pages = new PageCollection(this);

			InitializeButton(_backButton, "< Back", new EventHandler(BackButton_Click));
			InitializeButton(_nextButton, "Next >", new EventHandler(NextButton_Click));
			InitializeButton(_finishButton, "Finish", new EventHandler(FinishButton_Click));
			InitializeButton(_cancelButton, "Cancel", new EventHandler(CancelButton_Click));
			UpdateButtons();
		}

		private void InitializeButton(Button button, string text, EventHandler click)
		{
			button.Text = text;
			button.Size = new Size(75, ButtonHeight);
			button.Click += click;
			button.SizeChanged += delegate { PerformLayout(); };
			Controls.Add(button);
		}

		#region Pages

		public PageCollection Pages
		{
			get { return _pages; }
		}

		/// <summary>
		/// The page shown; setting it shows that page without raising its Next or Back events.
		/// </summary>
		public WizardPage SelectedPage
		{
			get { return _selectedPage; }
			set
			{
				if (value == _selectedPage)
				{
					return;
				}
				if (value != null && !_pages.Contains(value))
				{
					throw new ArgumentException("The page is not one of the wizard's pages.");
				}
				WizardPage previous = _selectedPage;
				_selectedPage = value;
				if (previous != null)
				{
					previous.Visible = false;
				}
				if (value != null)
				{
					value.Visible = true;
					value.BringToFront();
					if (IsHandleCreated)
					{
						value.RaiseLoad();
					}
					if (value.PageTitleBarText.Length > 0 && FindForm() != null)
					{
						FindForm().Text = value.PageTitleBarText;
					}
				}
				UpdateButtons();
				Invalidate();
				if (AfterPageSelect != null)
				{
					AfterPageSelect(this, EventArgs.Empty);
				}
			}
		}

		public int SelectedIndex
		{
			get { return _selectedPage != null ? _pages.IndexOf(_selectedPage) : -1; }
			set
			{
				if (value < -1 || value >= _pages.Count)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				SelectedPage = value >= 0 ? _pages[value] : null;
			}
		}

		internal void PagesChanged()
		{
			if (_selectedPage != null && !_pages.Contains(_selectedPage))
			{
				_selectedPage.Visible = false;
				_selectedPage = null;
			}
			if (_selectedPage == null && _pages.Count > 0)
			{
				SelectedIndex = 0;
			}
			UpdateButtons();
		}

		#endregion

		#region Buttons

		private void NextButton_Click(object sender, EventArgs e)
		{
			WizardPage page = _selectedPage;
			if (page == null)
			{
				return;
			}
			int index = _pages.IndexOf(page);
			WizardPageCancelEventArgs args = new WizardPageCancelEventArgs(page);
			page.RaiseNextButtonClick(args);
			// A handler that cancels, or that selected another page itself, keeps the wizard where
			// it is now.
			if (!args.Cancel && _selectedPage == page && index + 1 < _pages.Count)
			{
				SelectedIndex = index + 1;
			}
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			WizardPage page = _selectedPage;
			if (page == null)
			{
				return;
			}
			int index = _pages.IndexOf(page);
			WizardPageCancelEventArgs args = new WizardPageCancelEventArgs(page);
			page.RaiseBackButtonClick(args);
			if (!args.Cancel && _selectedPage == page && index > 0)
			{
				SelectedIndex = index - 1;
			}
		}

		private void FinishButton_Click(object sender, EventArgs e)
		{
			if (FinishButtonClick != null)
			{
				FinishButtonClick(this, EventArgs.Empty);
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (CancelButtonClick != null)
			{
				CancelButtonClick(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Back is enabled past the first page (or as the page says), Next before the last page and
		/// Finish on the last page.
		/// </summary>
		internal void UpdateButtons()
		{
			int index = SelectedIndex;
			bool back = index > 0;
			if (_selectedPage != null && _selectedPage.BackButtonEnabled != WizardButtonEnabledDefault.Default)
			{
				back = _selectedPage.BackButtonEnabled == WizardButtonEnabledDefault.True;
			}
			_backButton.Enabled = back;
			_nextButton.Enabled = index >= 0 && index < _pages.Count - 1;
			_finishButton.Enabled = index >= 0 && index == _pages.Count - 1;
			ApplyFormButtons();
		}

		/// <summary>
		/// Points the form's AcceptButton and CancelButton at the wizard's buttons as asked.
		/// </summary>
		private void ApplyFormButtons()
		{
			Form form = FindForm();
			if (form == null)
			{
				return;
			}
			switch (_formAcceptButton)
			{
				case WizardAcceptButtonDefault.MoveNext:
					form.AcceptButton = _nextButton;
					break;
				case WizardAcceptButtonDefault.FinishButton:
					form.AcceptButton = _finishButton;
					break;
				case WizardAcceptButtonDefault.TryPerformClick:
					form.AcceptButton = _nextButton.Enabled ? _nextButton : _finishButton;
					break;
			}
			if (_formCancelButton == WizardCancelButtonDefault.True)
			{
				form.CancelButton = _cancelButton;
			}
		}

		private void LayoutButtons()
		{
			int top = Height - ButtonAreaHeight + (ButtonAreaHeight - ButtonHeight) / 2;
			int right = Width - 12;
			foreach (Button button in new Button[] { _cancelButton, _finishButton, _nextButton, _backButton })
			{
				button.Top = top;
				button.Left = right - button.Width;
				right = button.Left - (button == _nextButton ? 0 : ButtonSpacing);
			}
		}

		public WizardAcceptButtonDefault FormAcceptButton
		{
			get { return _formAcceptButton; }
			set
			{
				_formAcceptButton = value;
				ApplyFormButtons();
			}
		}

		public WizardCancelButtonDefault FormCancelButton
		{
			get { return _formCancelButton; }
			set
			{
				_formCancelButton = value;
				ApplyFormButtons();
			}
		}

		public int BackButtonWidth
		{
			get { return _backButton.Width; }
			set { _backButton.Width = value; }
		}

		public int NextButtonWidth
		{
			get { return _nextButton.Width; }
			set { _nextButton.Width = value; }
		}

		public int FinishButtonWidth
		{
			get { return _finishButton.Width; }
			set { _finishButton.Width = value; }
		}

		public int CancelButtonWidth
		{
			get { return _cancelButton.Width; }
			set { _cancelButton.Width = value; }
		}

		/// <summary>
		/// The wizard has no Help button; callers set this to 0.
		/// </summary>
		public int HelpButtonWidth
		{
			get { return _helpButtonWidth; }
			set { _helpButtonWidth = value; }
		}

		public FlatStyle ButtonFlatStyle
		{
			get { return _nextButton.FlatStyle; }
			set
			{
				_backButton.FlatStyle = value;
				_nextButton.FlatStyle = value;
				_finishButton.FlatStyle = value;
				_cancelButton.FlatStyle = value;
			}
		}

		#endregion

		#region Header

		public Image ButtonAreaBackgroundImage
		{
			get { return _buttonAreaBackgroundImage; }
			set
			{
				_buttonAreaBackgroundImage = value;
				Invalidate();
			}
		}

		public Image HeaderBackgroundImage
		{
			get { return _headerBackgroundImage; }
			set
			{
				_headerBackgroundImage = value;
				Invalidate();
			}
		}

		/// <summary>
		/// An image drawn at the right of the header.
		/// </summary>
		public Image HeaderImage
		{
			get { return _headerImage; }
			set
			{
				_headerImage = value;
				Invalidate();
			}
		}

		public Font PageCaptionFont
		{
			get { return _pageCaptionFont ?? Font; }
			set
			{
				_pageCaptionFont = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The caption's distance from the header's left edge.
		/// </summary>
		public int PageCaptionOffset
		{
			get { return _pageCaptionOffset; }
			set
			{
				_pageCaptionOffset = value;
				Invalidate();
			}
		}

		public Color PageDescriptionColor
		{
			get { return _pageDescriptionColor; }
			set
			{
				_pageDescriptionColor = value;
				Invalidate();
			}
		}

		public Font PageDescriptionFont
		{
			get { return _pageDescriptionFont ?? Font; }
			set
			{
				_pageDescriptionFont = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The description's distance from the header's left edge.
		/// </summary>
		public int PageDescriptionOffset
		{
			get { return _pageDescriptionOffset; }
			set
			{
				_pageDescriptionOffset = value;
				Invalidate();
			}
		}

		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (_selectedPage != null)
			{
				_selectedPage.RaiseLoad();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			ApplyFormButtons();
		}

		protected override void OnCausesValidationChanged(EventArgs e)
		{
			base.OnCausesValidationChanged(e);
			_backButton.CausesValidation = CausesValidation;
			_nextButton.CausesValidation = CausesValidation;
			_finishButton.CausesValidation = CausesValidation;
			_cancelButton.CausesValidation = CausesValidation;
		}

		/// <summary>
		/// The buttons are placed again at each layout: after a resize, and after the form has scaled
		/// them, which moves them out of place.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutButtons();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
			if (_headerBackgroundImage != null)
			{
				g.DrawImage(_headerBackgroundImage, header);
			}
			if (_headerImage != null)
			{
				g.DrawImage(_headerImage, Width - _headerImage.Width - 8, (HeaderHeight - _headerImage.Height) / 2,
					_headerImage.Width, _headerImage.Height);
			}
			if (_selectedPage != null)
			{
				int y = 8;
				if (_selectedPage.PageCaption.Length > 0)
				{
					Font captionFont = PageCaptionFont;
					TextRenderer.DrawText(g, _selectedPage.PageCaption, captionFont, new Point(_pageCaptionOffset, y), ForeColor);
					y += captionFont.Height + 4;
				}
				TextRenderer.DrawText(g, _selectedPage.PageDescription, PageDescriptionFont,
					new Rectangle(_pageDescriptionOffset, y, Width - _pageDescriptionOffset - 8, HeaderHeight - y),
					_pageDescriptionColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
			}

			Rectangle buttonArea = new Rectangle(0, Height - ButtonAreaHeight, Width, ButtonAreaHeight);
			if (_buttonAreaBackgroundImage != null)
			{
				g.DrawImage(_buttonAreaBackgroundImage, buttonArea);
			}
			else
			{
				g.DrawLine(SystemPens.ControlDark, 0, buttonArea.Top, Width, buttonArea.Top);
			}
		}

		public class PageCollection : Collection<WizardPage>
		{
			private readonly Wizard _owner;

			internal PageCollection(Wizard owner)
			{
				_owner = owner;
			}

			public void AddRange(WizardPage[] pages)
			{
				foreach (WizardPage page in pages)
				{
					Add(page);
				}
			}

			protected override void InsertItem(int index, WizardPage item)
			{
				base.InsertItem(index, item);
				if (!_owner.Controls.Contains(item))
				{
					_owner.Controls.Add(item);
				}
				item.Visible = false;
				_owner.PagesChanged();
			}

			protected override void RemoveItem(int index)
			{
				WizardPage page = this[index];
				base.RemoveItem(index);
				_owner.Controls.Remove(page);
				_owner.PagesChanged();
			}
		}
	}
}
