// Stand-in for the maker's web services (storage, client/orders and payment, security and sign-in,
// locator, error reporting, network, mail, licensing): the program that answers their SOAP calls on this
// machine. Start: mono NormeroServices.exe [--port 8731] [--data <folder>]
#if NORMERO_SERVICES
using System;
using System.IO;
using System.Threading;

namespace NormeroServices
{
	public static class Program
	{
		public const int DefaultPort = 8731;

		public static int Main(string[] args)
		{
			int port = DefaultPort;
			string data = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--port" && i + 1 < args.Length)
					port = int.Parse(args[++i]);
				else if (args[i] == "--data" && i + 1 < args.Length)
					data = args[++i];
				else
				{
					Console.Error.WriteLine("usage: mono NormeroServices.exe [--port N] [--data FOLDER]");
					return 2;
				}
			}
			if (data == null)
				data = Environment.GetEnvironmentVariable("NORMERO_SERVICES_DATA");
			if (string.IsNullOrEmpty(data))
				data = DefaultDataFolder();

			Store store = new Store(Path.GetFullPath(data));
			Dispatcher dispatcher = new Dispatcher(store);
			HttpServer server = new HttpServer(port, ServerCertificate.LoadOrCreate(store.Root), dispatcher);
			server.Start();
			Console.WriteLine("Normero services stand-in: http and https on localhost:{0}, data in {1}", port, store.Root);
			Console.WriteLine("Certificate for https (trust it once with: cert-sync --user {0})", Path.Combine(store.Root, ServerCertificate.PemFileName));

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
			{
				e.Cancel = true;
				stop.Set();
			};
			stop.WaitOne();
			server.Stop();
			return 0;
		}

		/// <summary>
		/// stubs/NormeroServices/data: the folder of the project file above the program's bin folder,
		/// or ./data when the program runs from elsewhere.
		/// </summary>
		private static string DefaultDataFolder()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null)
			{
				if (File.Exists(Path.Combine(dir.FullName, "NormeroServices.csproj")))
					return Path.Combine(dir.FullName, "data");
				dir = dir.Parent;
			}
			return "data";
		}
	}
}
#endif
