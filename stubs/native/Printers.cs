// Stands in for the shell's printer dialogs, beside the native stand-in libpfnative.so
// (pfnative.c): it registers the callback through which SHInvokePrinterCommand shows a printer's
// document defaults, in the Windows Forms page setup dialog for that printer.

using System;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeStandIn
{
	public static class Printers
	{
		private delegate int SettingsCallback(IntPtr hwnd, string printer);

		// kept here so the collector leaves the delegate the native side holds
		private static readonly SettingsCallback settings = ShowSettings;

		[DllImport("libpfnative.so")]
		private static extern void pf_set_printer_callback(SettingsCallback settings);

		/// <summary>
		/// Hands the callback to the native stand-in when the assembly is loaded. Without the
		/// library beside the assembly there is nothing to register with.
		/// </summary>
		[ModuleInitializer]
		internal static void Register()
		{
			try
			{
				pf_set_printer_callback(settings);
			}
			catch (TypeLoadException)
			{
			}
		}

		/// <summary>
		/// Shows the settings of the installed printer of that name over the window; 0 for a
		/// printer that isn't installed.
		/// </summary>
		private static int ShowSettings(IntPtr hwnd, string printer)
		{
			try
			{
				bool installed = false;
				foreach (string name in PrinterSettings.InstalledPrinters)
				{
					installed |= name == printer;
				}
				if (!installed)
				{
					return 0;
				}
				PrinterSettings printerSettings = new PrinterSettings();
				printerSettings.PrinterName = printer;
				using (PageSetupDialog dialog = new PageSetupDialog())
				{
					dialog.PrinterSettings = printerSettings;
					dialog.PageSettings = printerSettings.DefaultPageSettings;
					dialog.ShowDialog(Control.FromHandle(hwnd));
				}
				return 1;
			}
			catch (Exception)
			{
				// an exception must not cross back into native code; the call fails instead
				return 0;
			}
		}
	}
}
