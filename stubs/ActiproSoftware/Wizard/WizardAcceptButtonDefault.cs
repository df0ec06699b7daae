// Stand-in for ActiproSoftware.Wizard.WizardAcceptButtonDefault (Actipro Wizard control, not
// available): which wizard button the form's Enter key clicks.

namespace ActiproSoftware.Wizard
{
	public enum WizardAcceptButtonDefault
	{
		/// <summary>Enter is left to the form.</summary>
		None,
		/// <summary>Enter clicks Next.</summary>
		MoveNext,
		/// <summary>Enter clicks Finish.</summary>
		FinishButton,
		/// <summary>Enter clicks Next while it is enabled, else Finish.</summary>
		TryPerformClick
	}
}
