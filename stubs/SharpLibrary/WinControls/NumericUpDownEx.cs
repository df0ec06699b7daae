// Stand-in for SharpLibrary.WinControls.NumericUpDownEx (SharpLibrary control library, not available):
// a WinForms numeric up-down box.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class NumericUpDownEx : NumericUpDown
	{
		private VisualStyle _visualStyle = VisualStyle.Windows;

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}
	}
}
