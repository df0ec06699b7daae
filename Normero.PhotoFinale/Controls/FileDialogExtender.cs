using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Controls
{
	/// <summary>
	/// Opens the next file dialog of its owner form in the chosen view (thumbnails for photos). The
	/// owner passes its window messages on (WndProc); when the dialog goes idle for the first time
	/// the extender finds the dialog's shell view and switches it to DialogViewType, then turns
	/// itself off. Where the file dialog is not the system's shell dialog (Mono), no such message
	/// comes and the dialog keeps its own view.
	/// </summary>
	public class FileDialogExtender
	{
		/// <summary>
		/// The shell view's commands for each view.
		/// </summary>
		public enum DialogViewTypes
		{
			Icons = 0x7029,
			List = 0x702b,
			Details = 0x702c,
			Thumbnails = 0x702d,
			Tiles = 0x702e
		}

		private const int WM_COMMAND = 0x0111;
		private const int WM_ENTERIDLE = 0x0121;
		private const int MSGF_DIALOGBOX = 0;

		private DialogViewTypes _dialogViewType = DialogViewTypes.List;
		private bool _enabled;

		public FileDialogExtender()
		{
		}

		public DialogViewTypes DialogViewType
		{
			get { return _dialogViewType; }
			set { _dialogViewType = value; }
		}

		/// <summary>
		/// On until the view of one dialog has been set.
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public void WndProc(ref Message m)
		{
			if (!_enabled || m.Msg != WM_ENTERIDLE || m.WParam.ToInt32() != MSGF_DIALOGBOX)
			{
				return;
			}

			IntPtr shellView = FindWindowEx(m.LParam, IntPtr.Zero, "SHELLDLL_DefView", null);
			if (shellView != IntPtr.Zero)
			{
				SendMessage(shellView, WM_COMMAND, (IntPtr)(int)_dialogViewType, IntPtr.Zero);
				_enabled = false;
			}
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
	}
}
