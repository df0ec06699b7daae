// Stand-in for SharpLibrary.WinControls.GroupBoxEx (SharpLibrary control library, not available):
// a WinForms group box. Callers use the WindowsXP style, which is the plain WinForms look.

using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class GroupBoxEx : GroupBox
	{
		private Color _office2003LineColor = SystemColors.ControlDark;
		private VisualStyle _visualStyle = VisualStyle.WindowsXP;

		/// <summary>
		/// The colour of the frame line in the Office 2003 style.
		/// </summary>
		public Color Office2003LineColor
		{
			get { return _office2003LineColor; }
			set { _office2003LineColor = value; }
		}

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}
	}
}
