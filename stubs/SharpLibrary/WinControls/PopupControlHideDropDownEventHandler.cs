// Stand-in for SharpLibrary.WinControls.PopupControlHideDropDownEventHandler (SharpLibrary control
// library, not available): asks whether a PopupControl may close; setting Cancel keeps it open.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public delegate void PopupControlHideDropDownEventHandler(PopupEventArgs e);
}
