using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Normero.Lab.Entity;
using Xunit;

namespace PhotoFinale.Tests.Services
{
	/// <summary>
	/// The tests that call the maker's services share one run of their stand-in (stubs/NormeroServices),
	/// built, then started with mono on the port of the services' configured address (in the program's
	/// configuration, which the run reads: ProgramTestFramework), over a new, empty data folder; the
	/// client's own files (the sign-in cache) go to a new folder too.
	/// </summary>
	[CollectionDefinition("NormeroServices")]
	public class NormeroServicesCollection : ICollectionFixture<NormeroServicesFixture>
	{
	}

	public sealed class NormeroServicesFixture : IDisposable
	{
		private Process _server;
		private X509Certificate2 _certificate;
		private readonly ManualResetEvent _listening = new ManualResetEvent(false);
		private readonly StringBuilder _output = new StringBuilder();

		public readonly string DataFolder;

		/// <summary>
		/// http://localhost and the port the stand-in listens on.
		/// </summary>
		public readonly string BaseUrl;

		public NormeroServicesFixture()
		{
			string root = RepositoryRoot();
			string project = Path.Combine(root, "stubs", "NormeroServices", "NormeroServices.csproj");
			string program = Path.Combine(root, "stubs", "NormeroServices", "bin", "Debug", "net48", "NormeroServices.exe");
			Run("dotnet", "build \"" + project + "\" -nologo -v q");

			int port = ConfiguredPort();
			BaseUrl = "http://localhost:" + port;
			DataFolder = Path.Combine(Path.GetTempPath(), "pf-services-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(DataFolder);
			Normero.Platform.My.FileSystem.StoragePath = Path.Combine(DataFolder, "client");
			// The dealers' definitions the program keeps where its start puts its storage (for 30 minutes,
			// or longer when the service can't be reached) came from an earlier run's stand-in, with that
			// run's dealer ids, not this one's.
			string kept = Path.Combine(Normero.PhotoFinale.App.Data.TempDataDirectory, "Temp");
			foreach (string file in Directory.Exists(kept) ? Directory.GetFiles(kept, "APPLICATION.*.dat") : new string[0])
			{
				File.Delete(file);
			}

			try
			{
				Start(program, port);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		public void Dispose()
		{
			ServicePointManager.ServerCertificateValidationCallback = null;
			if (_server != null)
			{
				try
				{
					if (!_server.HasExited)
					{
						_server.Kill();
						_server.WaitForExit(10000);
					}
				}
				catch (InvalidOperationException)
				{
				}
				_server.Dispose();
			}
			try
			{
				Directory.Delete(DataFolder, true);
			}
			catch (IOException)
			{
			}
		}

		private void Start(string program, int port)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" --port " + port + " --data \"" + Path.Combine(DataFolder, "server") + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			_server = new Process();
			_server.StartInfo = start;
			_server.OutputDataReceived += OnOutput;
			_server.ErrorDataReceived += OnOutput;
			_server.Start();
			_server.BeginOutputReadLine();
			_server.BeginErrorReadLine();
			DateTime deadline = DateTime.Now.AddSeconds(60);
			while (!_listening.WaitOne(200))
			{
				if (_server.HasExited || DateTime.Now > deadline)
					throw new InvalidOperationException("The services' stand-in did not start on port " + port + ":\n" + Output);
			}

			// The program makes its secure calls over https (before sign-in); the test run trusts the
			// stand-in's own certificate, and no other that the machine does not.
			_certificate = new X509Certificate2(Path.Combine(DataFolder, "server", "localhost.pem"));
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
				errors == System.Net.Security.SslPolicyErrors.None || (certificate != null && certificate.GetCertHashString() == _certificate.GetCertHashString());
		}

		private static string RepositoryRoot([CallerFilePath] string source = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", ".."));
		}

		/// <summary>
		/// The port of the first address in the "normero.services" section of the run's configuration.
		/// </summary>
		private static int ConfiguredPort()
		{
			string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			XElement config = XElement.Load(file);
			string url = config.Elements("normero.services").Elements("service").Select(s => (string)s.Attribute("url")).FirstOrDefault();
			if (url == null)
				throw new InvalidOperationException("The run's configuration (" + file + ") has no \"normero.services\" section: the tests need the program's App.config.");
			return new Uri(url).Port;
		}

		private static void Run(string file, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(file, arguments);
			start.UseShellExecute = false;
			using (Process process = Process.Start(start))
			{
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException(file + " " + arguments + " failed.");
			}
		}

		/// <summary>
		/// Makes a member's account through the client service, as the membership's join does: a
		/// UserDataSet with the new Person and User rows, as a DiffGram.
		/// </summary>
		public void CreateAccount(string dealerCode, string userName, string password)
		{
			UserDataSet userData = new UserDataSet();
			UserDataSet.PersonRow person = userData.Person.AddPersonRow("Ann", "Lee", "", "1 Main Street", "Springfield", "IL", "62701", "US", userName, "217-555-0101", "", true, false);
			UserDataSet.UserRow user = userData.User.AddUserRow(userName, password, "", -1, person, -1, "", "", 1, DateTime.Now, DateTime.Now,
				false, false, null, null, DateTime.Now, false, false, 0, false, true, DateTime.Now, 0, 0);
			user.SetidPhotoNull();
			MemoryStream diffGram = new MemoryStream();
			userData.WriteXml(diffGram, XmlWriteMode.DiffGram);

			string ns = "http://www.photoservices.example/ClientServices/Client";
			string envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ "<CreateUserAccount xmlns=\"" + ns + "\"><request><DealerCode>" + dealerCode + "</DealerCode><UserAccount>"
				+ Convert.ToBase64String(diffGram.ToArray()) + "</UserAccount></request></CreateUserAccount></soap:Body></soap:Envelope>";
			using (WebClient client = new WebClient())
			{
				client.Headers["Content-Type"] = "text/xml; charset=utf-8";
				client.Headers["SOAPAction"] = "\"" + ns + "/CreateUserAccount\"";
				string answer = client.UploadString(BaseUrl + "/NormeroServices/Client/ClientService.asmx", envelope);
				Assert.Contains("<Result>Success</Result>", answer);
			}
		}

		/// <summary>
		/// What the stand-in has written: a line for each call it answered.
		/// </summary>
		public string Output
		{
			get
			{
				lock (_output)
				{
					return _output.ToString();
				}
			}
		}

		/// <summary>
		/// The stand-in writes its first line once it listens; it stops at once when the port is taken.
		/// </summary>
		private void OnOutput(object sender, DataReceivedEventArgs e)
		{
			if (e.Data == null)
				return;
			lock (_output)
			{
				_output.AppendLine(e.Data);
			}
			if (e.Data.StartsWith("Normero services stand-in", StringComparison.Ordinal))
				_listening.Set();
		}
	}
}
