// Stand-in for ActiproSoftware.Wizard.WizardPage (Actipro Wizard control, not available): one page
// of a Wizard, holding the caller's controls. The wizard shows its caption and description in the
// header above it.

using System;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard
{
	public class WizardPage : Panel
	{
		private string _pageCaption = "";
		private string _pageDescription = "";
		private string _pageTitleBarText = "";
		private WizardButtonEnabledDefault _backButtonEnabled = WizardButtonEnabledDefault.Default;
		private bool _loaded;

		/// <summary>
		/// Raised the first time the page is shown.
		/// </summary>
		public event EventHandler Load;

		/// <summary>
		/// Raised when Next is clicked on this page, before the wizard moves on.
		/// </summary>
		public event WizardPageCancelEventHandler NextButtonClick;

		/// <summary>
		/// Raised when Back is clicked on this page, before the wizard moves back.
		/// </summary>
		public event WizardPageCancelEventHandler BackButtonClick;

		public WizardPage()
		{
			Visible = false;
		}

		public string PageCaption
		{
			get { return _pageCaption; }
			set
			{
				_pageCaption = value ?? "";
				InvalidateHeader();
			}
		}

		public string PageDescription
		{
			get { return _pageDescription; }
			set
			{
				_pageDescription = value ?? "";
				InvalidateHeader();
			}
		}

		/// <summary>
		/// The form's title while the page shows; empty leaves the title as it is.
		/// </summary>
		public string PageTitleBarText
		{
			get { return _pageTitleBarText; }
			set { _pageTitleBarText = value ?? ""; }
		}

		public WizardButtonEnabledDefault BackButtonEnabled
		{
			get { return _backButtonEnabled; }
			set
			{
				_backButtonEnabled = value;
				Wizard wizard = Parent as Wizard;
				if (wizard != null)
				{
					wizard.UpdateButtons();
				}
			}
		}

		private void InvalidateHeader()
		{
			if (Parent != null)
			{
				Parent.Invalidate();
			}
		}

		internal void RaiseLoad()
		{
			if (_loaded)
			{
				return;
			}
			_loaded = true;
			if (Load != null)
			{
				Load(this, EventArgs.Empty);
			}
		}

		internal void RaiseNextButtonClick(WizardPageCancelEventArgs e)
		{
			if (NextButtonClick != null)
			{
				NextButtonClick(this, e);
			}
		}

		internal void RaiseBackButtonClick(WizardPageCancelEventArgs e)
		{
			if (BackButtonClick != null)
			{
				BackButtonClick(this, e);
			}
		}
	}
}
