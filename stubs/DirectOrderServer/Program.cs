// Stand-in for the in-store order server (the lab's direct order server): the program that takes the orders
// of Photo Finale's direct order mode on this machine, by .NET Remoting over TCP, at
// tcp://<host>:<port>/DirectOrderServer. Start: mono DirectOrderServer.exe [--port 6171] [--data <folder>]
#if DIRECT_ORDER_SERVER
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace DirectOrderServer
{
	public static class Program
	{
		public const int DefaultPort = 6171;
		public const string ObjectUri = "DirectOrderServer";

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
					Console.Error.WriteLine("usage: mono DirectOrderServer.exe [--port N] [--data FOLDER]");
					return 2;
				}
			}
			if (string.IsNullOrEmpty(data))
				data = DefaultDataFolder();

			OrderServer server = new OrderServer(Path.GetFullPath(data));
			TcpServerChannel channel = new TcpServerChannel("DirectOrderServer", port);
			ChannelServices.RegisterChannel(channel, false);
			RemotingServices.Marshal(server, ObjectUri);
			Console.WriteLine("Direct order server stand-in: tcp://localhost:{0}/{1}, orders in {2}", port, ObjectUri, server.Root);

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
			{
				e.Cancel = true;
				stop.Set();
			};
			stop.WaitOne();
			ChannelServices.UnregisterChannel(channel);
			return 0;
		}

		/// <summary>
		/// stubs/DirectOrderServer/data: the folder of the project file above the program's bin folder,
		/// or ./data when the program runs from elsewhere.
		/// </summary>
		private static string DefaultDataFolder()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null)
			{
				if (File.Exists(Path.Combine(dir.FullName, "DirectOrderServer.csproj")))
					return Path.Combine(dir.FullName, "data");
				dir = dir.Parent;
			}
			return "data";
		}
	}
}
#endif
