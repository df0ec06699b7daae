// Stand-in for SharpLibrary.WinControls.ButtonEx (SharpLibrary control library, not available):
// a WinForms button that can leave out its border and its focus rectangle.

using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
	public class ButtonEx : Button
	{
		private bool _drawBorder = true;
		private bool _drawFocusRectangle = true;
		private VisualStyle _visualStyle = VisualStyle.Windows;

		/// <summary>
		/// False draws the button flat with no border, as for image-only buttons.
		/// </summary>
		public bool DrawBorder
		{
			get { return _drawBorder; }
			set
			{
				_drawBorder = value;
				FlatStyle = value ? FlatStyle.Standard : FlatStyle.Flat;
				FlatAppearance.BorderSize = value ? 1 : 0;
			}
		}

		public bool DrawFocusRectangle
		{
			get { return _drawFocusRectangle; }
			set
			{
				_drawFocusRectangle = value;
				Invalidate();
			}
		}

		public VisualStyle VisualStyle
		{
			get { return _visualStyle; }
			set { _visualStyle = value; }
		}

		protected override bool ShowFocusCues
		{
			get { return _drawFocusRectangle && base.ShowFocusCues; }
		}
	}
}
