using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Normero.ApplicationUpdater;
using Normero.PhotoFinale.Utility;
using Xunit;

namespace PhotoFinale.Tests.Start
{
	/// <summary>
	/// The update check against the update service of the maker's services stand-in
	/// (stubs/NormeroServices, started by the collection's fixture on the configured port, which
	/// update.xml beside the program names).
	/// </summary>
	[Collection("NormeroServices")]
	public class UpdateTests
	{
		/// <summary>
		/// Job: a newer version published on the update service is reported (UpdateAvailable, then
		/// DownloadCompleted once its files are beside the program in the version's folder).
		/// </summary>
		/// <summary>
		/// Job: a newer version published on the update service is reported (UpdateAvailable, then
		/// DownloadCompleted once its files are beside the program in the version's folder).
		/// </summary>
		[Fact]
		public void AnUpdateOfferedByTheUpdateServiceIsReported()
		{
			string version = Publish(Encoding.UTF8.GetBytes("What is new"), null);
			string folder = Path.Combine(AppLocation.Directory, version);
			try
			{
				Assert.Equal(new[] { "available " + version, "downloaded" }, Check());
				Assert.Equal("What is new", File.ReadAllText(Path.Combine(folder, "notes.txt")));
			}
			finally
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
			}
		}

		/// <summary>
		/// A file that does not match the manifest's hash is refused (FilesValidationFailed).
		/// </summary>
		[Fact]
		public void AFileThatDoesNotMatchTheManifestIsRefused()
		{
			string version = Publish(Encoding.UTF8.GetBytes("What is new"), "AAAAAAAAAAAAAAAAAAAAAAAAAAA=");
			string folder = Path.Combine(AppLocation.Directory, version);
			try
			{
				Assert.Equal(new[] { "available " + version, "files refused" }, Check());
				Assert.False(File.Exists(Path.Combine(folder, "notes.txt")));
			}
			finally
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
			}
		}

		/// <summary>
		/// Publishes a newer version with one file (notes.txt) on the update service that
		/// update.xml names; hash is the file's hash in the manifest, its real one when null.
		/// </summary>
		private static string Publish(byte[] notes, string hash)
		{
			ClientApplicationInfo client = ClientApplicationInfo.Deserialize(ApplicationUpdateManager.ClientInfoPath);
			string version = "4.1." + (DateTime.Now.Ticks % 100000);
			Uri manifest = new Uri(client.ManifestUri);
			Uri location = new Uri(manifest, version + "/");
			if (hash == null)
			{
				using (SHA1 sha = SHA1.Create())
				{
					hash = Convert.ToBase64String(sha.ComputeHash(notes));
				}
			}
			using (WebClient web = new WebClient())
			{
				web.UploadData(new Uri(location, "notes.txt"), "PUT", notes);
				web.UploadString(manifest, "PUT", "<ServerApplicationInfo><AvailableVersion>" + version + "</AvailableVersion><UpdateLocation>" + location + "</UpdateLocation><Files><File Name=\"notes.txt\" Hash=\"" + hash + "\" /></Files></ServerApplicationInfo>");
			}
			return version;
		}

		/// <summary>
		/// One run of the update manager: what it reported, in order.
		/// </summary>
		private static string[] Check()
		{
			List<string> reported = new List<string>();
			ManualResetEvent done = new ManualResetEvent(false);
			ApplicationUpdateManager manager = new ApplicationUpdateManager();
			manager.UpdateAvailable += delegate(object sender, UpdaterActionEventArgs e) { reported.Add("available " + e.ServerInformation.AvailableVersion); };
			manager.DownloadCompleted += delegate(object sender, UpdaterActionEventArgs e) { reported.Add("downloaded"); done.Set(); };
			manager.FilesValidationFailed += delegate(object sender, UpdaterActionEventArgs e) { reported.Add("files refused"); done.Set(); };
			manager.ManifestValidationFailed += delegate(object sender, UpdaterActionEventArgs e) { reported.Add("manifest refused"); done.Set(); };
			manager.UpdateNotNeeded += delegate(object sender, UpdaterActionEventArgs e) { reported.Add("not needed"); done.Set(); };
			manager.UpdateFailed += delegate(object sender, UpdateFailedEventArgs e) { reported.Add("failed " + e.Exception.Message); done.Set(); };
			manager.StartUpdater();
			Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "nothing was reported");
			manager.StopUpdater();
			return reported.ToArray();
		}
	}
}
