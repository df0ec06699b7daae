// Stands in for Atalasoft DotTwain's Acquisition (TWAIN scanning; a device, and no TWAIN under
// Mono): one scanner, present while the folder that the environment variable PF_SCANNER_FOLDER
// names (by default "PhotoFinale Scanner" in the temporary folder) exists. A scan acquires each
// image file of that folder, by name, as a page. Events come on the parent form's thread after
// Acquire has returned, as TWAIN's do.
namespace Atalasoft.Twain
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	public class Acquisition
	{
		public const string ScannerFolderSetting = "PF_SCANNER_FOLDER";
		private static readonly string[] Extensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

		private readonly Control _parent;

		public event FileTransferEventHandler FileTransfer;
		public event ImageAcquiredEventHandler ImageAcquired;
		public event EventHandler AcquireFinished;
		public event EventHandler AcquireCanceled;

		/// <summary>
		/// Events of the devices themselves; the stand-in scanner has none to report.
		/// </summary>
		public event DeviceEventHandler DeviceEvent;

		public Acquisition(Control parent)
		{
			_parent = parent;
		}

		public static string ScannerFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(ScannerFolderSetting);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "PhotoFinale Scanner") : folder;
			}
		}

		/// <summary>
		/// The scanners attached: the stand-in scanner while its folder exists.
		/// </summary>
		public Device[] Devices
		{
			get { return Directory.Exists(ScannerFolder) ? new Device[] { new Device(this, "Scanner (" + ScannerFolder + ")") } : new Device[0]; }
		}

		/// <summary>
		/// The pages the scanner holds: the image files of its folder, by name.
		/// </summary>
		private static List<string> Pages()
		{
			List<string> pages = new List<string>();
			if (Directory.Exists(ScannerFolder))
				foreach (string file in Directory.GetFiles(ScannerFolder))
					if (Array.IndexOf(Extensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
						pages.Add(file);
			pages.Sort(StringComparer.OrdinalIgnoreCase);
			return pages;
		}

		/// <summary>
		/// Runs the scan on the parent's thread once the caller lets messages through.
		/// </summary>
		internal void Start()
		{
			if (_parent != null && _parent.IsHandleCreated)
				_parent.BeginInvoke(new MethodInvoker(Scan));
			else if (SynchronizationContext.Current != null)
				SynchronizationContext.Current.Post(delegate { Scan(); }, null);
			else
				Scan();
		}

		/// <summary>
		/// Hands over each page: to the file the FileTransfer handler names (as a bitmap, the one
		/// format of SourceImageFormat), or else as an image through ImageAcquired. Ends with
		/// AcquireFinished, or AcquireCanceled when the scanner held no page or a handler set
		/// CancelPending.
		/// </summary>
		private void Scan()
		{
			List<string> pages = Pages();
			bool canceled = pages.Count == 0;
			foreach (string page in pages)
			{
				FileTransferEventArgs transfer = new FileTransferEventArgs();
				if (FileTransfer != null)
					FileTransfer(this, transfer);
				using (Image file = Image.FromFile(page))
				using (Bitmap image = new Bitmap(file))
				{
					// Through a managed stream, so that the program's Windows paths reach the file.
					if (!string.IsNullOrEmpty(transfer.FileName))
						using (FileStream target = File.Create(transfer.FileName))
							image.Save(target, ImageFormat.Bmp);
					else if (ImageAcquired != null)
						ImageAcquired(this, new AcquireEventArgs(image));
				}
				if (transfer.CancelPending)
				{
					canceled = true;
					break;
				}
			}
			EventHandler end = canceled ? AcquireCanceled : AcquireFinished;
			if (end != null)
				end(this, EventArgs.Empty);
		}
	}
}
