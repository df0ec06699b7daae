// Stand-in for the ActiproSoftware.Wizard.VisualStyles namespace (Actipro Wizard control, not
// available). OrderWizard.PhotoUpload.cs imports it but uses nothing in it; this placeholder only
// makes the namespace exist.

namespace ActiproSoftware.Wizard.VisualStyles
{
	internal static class NamespacePlaceholder
	{
	}
}
