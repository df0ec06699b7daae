using System;
using System.Windows.Forms;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// The program's start. MainForm's constructor does the startup (licence check, settings,
	/// catalogue, Welcome) and sets DialogResult.Cancel when the program must not go on.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			MainForm mainForm = new MainForm();
			if (mainForm.DialogResult != DialogResult.Cancel)
			{
				Application.Run(mainForm);
			}
			App.System.Shutdown();
		}
	}
}
