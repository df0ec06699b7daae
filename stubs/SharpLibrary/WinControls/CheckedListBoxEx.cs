// Stand-in for SharpLibrary.WinControls.CheckedListBoxEx (SharpLibrary control library, not available):
// a WinForms checked list box.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class CheckedListBoxEx : CheckedListBox
	{
	}
}
