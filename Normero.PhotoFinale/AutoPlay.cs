using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Normero.Lab.Entity;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Controls;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Order;
using Normero.PhotoFinale.Order.Controls;
using Normero.PhotoFinale.Properties;
using Normero.PhotoFinale.Slideshow;
using Normero.PhotoFinale.Transfer;
using Normero.PhotoFinale.Utility;
using Normero.PhotoFinale.Utility.Capture;
using Normero.PhotoFinale.Utility.Canon;
using Normero.PhotoFinale.Utility.Canon.EDSDKLib;
using Normero.PhotoFinale.Utility.Sony;
using Normero.PhotoFinale.Utility.Video;
using Normero.PhotoFinale.Utility.Controls;
using Normero.PhotoFinale.DataStore;

// For reference, here's the HKLM autoplay registry contents:

// PhotoFinaleAutoPlayHandler
//		Action		(REG_SZ): Get Photos or Videos
//		DefaultIcon	(REG_SZ): Path to PF with Icon followed by ",0"
//		InvokeProgID(REG_SZ): Normero.PhotoFinale.AutoPlay
//		InvokeVerb	(REG_SZ): import (defined in the ProgID key - it's to reuse an existing progID but define a new verb)
//		Provider	(REG_SZ): Photo Finale

namespace Normero.PhotoFinale {
	/// <summary>
	/// Both interface methods report success without doing anything; the import itself is started
	/// through the ProgID verb that Register writes.
	/// </summary>
	public class AutoPlay : Normero.PhotoFinale.Utility.Win32.IHWEventHandler {

		// Used in defining the Autoplay handler (and the ProgID it invokes)
		private const string AutoPlayHandlerName = "PhotoFinaleAutoPlayHandler";
		private const string AutoPlayKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\";

		// This is the location of the autoplayHandlers key (we append our name to this key under the Handlers key)
		private const string AutoPlayHandlerKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers";
		// This is the location of our autoplay handler key (appended to AutoPlayHandlerKey)
		private const string AutoPlayHandlerSubKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers\PhotoFinaleAutoPlayHandler";

		// This is where all the event handler registrations go (we register both desired event assigments underneath each key)
		private const string AutoPlayEventKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\";
		private const string AutoPlayShowPicturesEventKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\ShowPicturesOnArrival";
		private const string AutoPlayPlayVideoFilesEventKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\PlayVideoFilesOnArrival";

		// The ProgID for use in our autoplay handler
		private const string AutoPlayProgId = @"Normero.PhotoFinale.AutoPlay";

		// The verb key for use in our AutoPlayProgID
		private const string AutoPlayVerbKey = @"Normero.PhotoFinale.AutoPlay\shell\import\command";

		public AutoPlay() {
		}

		public int Initialize(IntPtr in_sParams) {
			return Win32.S_OK;
		}

		public int HandleEvent(IntPtr in_sDeviceID, IntPtr in_sAltDeviceID, IntPtr in_sEventType) {
			return Win32.S_OK;
		}

		/// <summary>
		/// Writes under HKLM and HKCR, so it needs write access to both. Any failure is logged and
		/// swallowed; values written before it stay, and the AutoPlay setting is left unchanged.
		/// </summary>
		public static void Register() {
			RegistryKey key = null;
			RegistryKey keyAutoplayHandlers = null;
			RegistryKey keyAutoplayEvents = null;

			try {
				// First, let's create our autoplay key
				keyAutoplayHandlers = Registry.LocalMachine.CreateSubKey(AutoPlay.AutoPlayHandlerSubKey);

				// Next, we'll register the basic information for this autoplay handler
				keyAutoplayHandlers.SetValue("Action", "Get Photos or Videos");
				// The ",0" suffix picks the first icon in the executable.
				keyAutoplayHandlers.SetValue("DefaultIcon", AppLocation.FullPath + ",0");
				keyAutoplayHandlers.SetValue("InvokeProgID", AutoPlayProgId);
				keyAutoplayHandlers.SetValue("InvokeVerb", "import");
				keyAutoplayHandlers.SetValue("Provider", "Photo Finale");

				// Now, we'll register our handler for the 2 events we support:
				// - Pictures
				// - Videos
				keyAutoplayEvents = Registry.LocalMachine.OpenSubKey(AutoPlayShowPicturesEventKey, true);
				// The handler is listed by value name alone; the data stays empty.
				keyAutoplayEvents.SetValue(AutoPlayHandlerName, "");
				keyAutoplayEvents = Registry.LocalMachine.OpenSubKey(AutoPlayPlayVideoFilesEventKey, true);
				keyAutoplayEvents.SetValue(AutoPlayHandlerName, "");

				// Now we'll register our prodID into the main registry (outside of the HKLM
				// tree)
				key = Registry.ClassesRoot.CreateSubKey(AutoPlayVerbKey);
				// The verb's default value is the command the shell runs: NormeroTransfer.exe in
				// the application directory, with /import.
				key.SetValue("", AppLocation.Directory + "\\NormeroTransfer.exe /import");

				// And now let's notify the shell that we've changed things
				Win32.SHChangeNotify(Win32.SHCNE_ASSOCCHANGED, 0, IntPtr.Zero, IntPtr.Zero);

				// And we'll store this in our application configuration as well
				Config.SetValue("AutoPlay", true);
			} catch (Exception ex) {
				Log.Exception(ex);
			} finally {
				if (keyAutoplayHandlers != null)
					keyAutoplayHandlers.Close();
				if (keyAutoplayEvents != null)
					keyAutoplayEvents.Close();
				if (key != null)
					key.Close();
			}
		}

		/// <summary>
		/// DeleteSubKeyTree and DeleteValue throw when the key or value is missing, so
		/// unregistering a handler that is not fully registered stops at that step, logs it, and
		/// leaves the AutoPlay setting as it was.
		/// </summary>
		public static void UnRegister() {
			RegistryKey key = null;
			RegistryKey keyAutoplay = null;
			RegistryKey keyAutoplayEvents = null;

			try {
				// First, we'll remove our autoplay handler key
				keyAutoplay = Registry.LocalMachine.OpenSubKey(AutoPlay.AutoPlayHandlerKey, true);
				keyAutoplay.DeleteSubKeyTree(AutoPlayHandlerName);

				// Next, we've remove our entries from the event lists
				// by simply deleting our value stored there
				keyAutoplayEvents = Registry.LocalMachine.OpenSubKey(AutoPlayShowPicturesEventKey, true);
				keyAutoplayEvents.DeleteValue(AutoPlayHandlerName);
				keyAutoplayEvents = Registry.LocalMachine.OpenSubKey(AutoPlayPlayVideoFilesEventKey, true);
				keyAutoplayEvents.DeleteValue(AutoPlayHandlerName);

				// Now we'll remove our prodID from the main registry (outside of the HKLM
				// tree)
				key = Registry.ClassesRoot.OpenSubKey(AutoPlayVerbKey, true);
				// The ProgID key stays; only its command is emptied.
				key.SetValue("", "");

				// And now let's notify the shell that we've changed things
				Win32.SHChangeNotify(Win32.SHCNE_ASSOCCHANGED, 0, IntPtr.Zero, IntPtr.Zero);

				Config.SetValue("AutoPlay", false);
			} catch (Exception ex) {
				Log.Exception(ex);
			} finally {
				if (keyAutoplay != null)
					keyAutoplay.Close();
				if (keyAutoplayEvents != null)
					keyAutoplayEvents.Close();
				if (key != null)
					key.Close();
			}
		}
	}
}
