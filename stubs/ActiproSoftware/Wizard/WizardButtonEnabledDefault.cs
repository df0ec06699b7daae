// Stand-in for ActiproSoftware.Wizard.WizardButtonEnabledDefault (Actipro Wizard control, not
// available): whether a page enables a wizard button itself or leaves it to the wizard.

namespace ActiproSoftware.Wizard
{
	public enum WizardButtonEnabledDefault
	{
		/// <summary>The wizard decides: Back is enabled on every page but the first.</summary>
		Default,
		True,
		False
	}
}
