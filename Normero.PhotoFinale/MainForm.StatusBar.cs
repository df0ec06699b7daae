/*
 * Shows the viewer's image size in the status bar's third panel, blank when there is no viewer or
 * no positive size, and wraps form disposal.
 */
using System;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void UpdateStatusBar()
		{
			if (statusBar.Panels.Count <= 0)
				return;

			if (_viewer != null)
			{
				string scancode;
				// Both sides must be positive: a 640 by 480 image gives " Dimensions: 640 x 480
				// ", while a zero side leaves the panel blank.
				if (_viewer.ImageSize.Width > 0 && _viewer.ImageSize.Height > 0)
					scancode = " Dimensions: " + _viewer.ImageSize.Width + " x " + _viewer.ImageSize.Height + "   ";
				else
					scancode = "";
				statusBar.Panels[2].Text = scancode;
			}
			else
				statusBar.Panels[2].Text = "";
		}

		protected override void Dispose (bool disposing)
		{
			// Any exception thrown by the base disposal is caught and discarded.
			try
			{
				base.Dispose (disposing);
			}
			catch 
			{
			}
		}
	}
}
