using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;

using Normero.PhotoFinale.Utility;

namespace Normero.ApplicationUpdater
{
	/// <summary>
	/// Checks the update service for a newer version of the program and downloads it. StartUpdater
	/// runs the checks on a thread of their own, so the events are raised off the caller's thread:
	/// UpdateNotNeeded when the service offers nothing newer than update.xml's InstalledVersion (the
	/// check is repeated every PollingInterval until StopUpdater), UpdateAvailable when it offers a
	/// newer version, then DownloadCompleted once its files are in the folder named after that
	/// version beside the program, where the next start finds them. A manifest that can't be read
	/// raises ManifestValidationFailed, a file whose hash differs FilesValidationFailed, any other
	/// error UpdateFailed.
	/// </summary>
	public class ApplicationUpdateManager
	{
		/// <summary>
		/// The time between two checks while no update is offered.
		/// </summary>
		public static readonly TimeSpan PollingInterval = TimeSpan.FromHours(1);

		public event UpdateFailedEventHandler UpdateFailed;
		public event UpdaterActionEventHandler FilesValidationFailed;
		public event UpdaterActionEventHandler ManifestValidationFailed;
		public event UpdaterActionEventHandler DownloadCompleted;
		public event UpdaterActionEventHandler UpdateNotNeeded;
		public event UpdaterActionEventHandler UpdateAvailable;

		private Thread _thread;
		private ManualResetEvent _stop = new ManualResetEvent(false);

		public ApplicationUpdateManager()
		{
		}

		/// <summary>
		/// The update.xml beside the program.
		/// </summary>
		public static string ClientInfoPath
		{
			get { return Path.Combine(AppLocation.Directory, "update.xml"); }
		}

		public void StartUpdater()
		{
			if (_thread != null)
			{
				return;
			}
			_stop.Reset();
			_thread = new Thread(new ThreadStart(Run));
			_thread.IsBackground = true;
			_thread.Name = "ApplicationUpdater";
			_thread.Start();
		}

		/// <summary>
		/// Ends the checks. Called from an event handler it returns at once; the thread ends after
		/// the handler.
		/// </summary>
		public void StopUpdater()
		{
			_stop.Set();
			Thread thread = _thread;
			_thread = null;
			if (thread != null && thread != Thread.CurrentThread)
			{
				thread.Join();
			}
		}

		private void Run()
		{
			try
			{
				while (!_stop.WaitOne(0))
				{
					if (CheckAndDownload())
					{
						return;
					}
					if (_stop.WaitOne(PollingInterval))
					{
						return;
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				if (UpdateFailed != null)
				{
					UpdateFailed(this, new UpdateFailedEventArgs(ex));
				}
			}
		}

		/// <summary>
		/// One check; true when the checks are over (an update was downloaded or refused).
		/// </summary>
		private bool CheckAndDownload()
		{
			ClientApplicationInfo client = ClientApplicationInfo.Deserialize(ClientInfoPath);

			string manifest;
			using (WebClient web = new WebClient())
			{
				manifest = web.DownloadString(client.ManifestUri);
			}

			ServerApplicationInfo server = ServerApplicationInfo.FromXml(manifest);
			if (!server.IsValid)
			{
				Raise(ManifestValidationFailed, server);
				return true;
			}

			Version available = new Version(server.AvailableVersion);

			if (client.InstalledVersion != "" && available <= new Version(client.InstalledVersion))
			{
				Raise(UpdateNotNeeded, server);
				return _stop.WaitOne(0);
			}

			Raise(UpdateAvailable, server);

			string target = Path.Combine(AppLocation.Directory, server.AvailableVersion);
			Directory.CreateDirectory(target);
			Uri location = new Uri(server.UpdateLocation.EndsWith("/") ? server.UpdateLocation : server.UpdateLocation + "/");
			using (WebClient web = new WebClient())
			{
				foreach (string name in server.Files.Keys)
				{
					if (_stop.WaitOne(0))
					{
						return true;
					}
					byte[] data = web.DownloadData(new Uri(location, Uri.EscapeDataString(name)));
					string hash;
					using (SHA1 sha = SHA1.Create())
					{
						hash = Convert.ToBase64String(sha.ComputeHash(data));
					}
					if (hash != server.Files[name])
					{
						Raise(FilesValidationFailed, server);
						return true;
					}
					File.WriteAllBytes(Path.Combine(target, name), data);
				}
			}

			Raise(DownloadCompleted, server);
			return true;
		}

		private void Raise(UpdaterActionEventHandler handler, ServerApplicationInfo server)
		{
			if (handler != null)
			{
				handler(this, new UpdaterActionEventArgs(server));
			}
		}
	}
}
