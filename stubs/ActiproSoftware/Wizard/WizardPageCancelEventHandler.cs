// Stand-in for ActiproSoftware.Wizard.WizardPageCancelEventHandler (Actipro Wizard control, not
// available): handles a page's Next or Back button.

namespace ActiproSoftware.Wizard
{
	public delegate void WizardPageCancelEventHandler(object sender, WizardPageCancelEventArgs e);
}
