// Stand-in for ActiproSoftware.Wizard.WizardCancelButtonDefault (Actipro Wizard control, not
// available): whether the form's Escape key clicks the wizard's Cancel button.

namespace ActiproSoftware.Wizard
{
	public enum WizardCancelButtonDefault
	{
		/// <summary>Escape is left to the form.</summary>
		False,
		/// <summary>Escape clicks Cancel.</summary>
		True
	}
}
