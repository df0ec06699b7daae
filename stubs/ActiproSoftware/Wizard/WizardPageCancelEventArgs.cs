// Stand-in for ActiproSoftware.Wizard.WizardPageCancelEventArgs (Actipro Wizard control, not
// available): tells a page's Next or Back handler which page is being left; setting Cancel keeps the
// wizard on it.

using System.ComponentModel;

namespace ActiproSoftware.Wizard
{
	public class WizardPageCancelEventArgs : CancelEventArgs
	{
		private readonly WizardPage _page;

		public WizardPageCancelEventArgs(WizardPage page)
		{
			_page = page;
		}

		public WizardPage Page
		{
			get { return _page; }
		}
	}
}
