// Stand-in for SharpLibrary.WinControls.TextComboBox (SharpLibrary control library, not available):
// a WinForms combo box of text items.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class TextComboBox : ComboBox
	{
		private VisualStyle _visualStyle = VisualStyle.Windows;

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}
	}
}
