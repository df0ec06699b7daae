// Stand-in for SharpLibrary.WinControls.ListViewXP (SharpLibrary control library, not available):
// helpers for WinForms list views.

using System.Reflection;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public static class ListViewXP
	{
		/// <summary>
		/// Makes the list view paint through an off-screen buffer, so it doesn't flicker.
		/// </summary>
		public static void TurnOnDoubleBuffering(ListView listView)
		{
			// DoubleBuffered is protected on Control; the list view is the caller's own control.
			PropertyInfo doubleBuffered = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			doubleBuffered.SetValue(listView, true, null);
		}
	}
}
