/*
 * Builds the DirectOrderServer project with dotnet, passing the location of the assembly that
 * holds IDirectOrderServer. It then runs the built exe under mono with a free port and a fresh
 * data folder. Output from both streams is gathered under a lock into one buffer. The line
 * starting with the server's banner sets the event the constructor waits on. Dispose kills the
 * process and removes the data folder, and the constructor calls it itself if the server exits or
 * sixty seconds pass without the banner.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Normero.POS;

namespace PhotoFinale.Tests.Order
{
	/// <summary>
	/// A run of the in-store order server's stand-in (stubs/DirectOrderServer), built against the
	/// program the tests run, started with mono on a free port of this machine over a new, empty data
	/// folder.
	/// </summary>
	public sealed class DirectOrderServerFixture : IDisposable
	{
		private readonly Process _server;
		/// <summary>
		/// Set from the output handler's thread; the constructor checks it every 200 ms while
		/// watching for exit or the deadline.
		/// </summary>
		private readonly ManualResetEvent _listening = new ManualResetEvent(false);
		/// <summary>
		/// Written by the output threads and read through Output, so both sides take the lock.
		/// </summary>
		private readonly StringBuilder _output = new StringBuilder();

		public readonly string DataFolder;
		public readonly int Port;

		public DirectOrderServerFixture()
		{
			string project = Path.Combine(RepositoryRoot(), "stubs", "DirectOrderServer", "DirectOrderServer.csproj");
			string program = Path.Combine(RepositoryRoot(), "stubs", "DirectOrderServer", "bin", "Debug", "net48", "DirectOrderServer.exe");
			string photoFinale = typeof(IDirectOrderServer).Assembly.Location;
			// Run throws when the build exits non-zero, so a failed build stops the fixture before
			// any server process exists.
			Run("dotnet", "build \"" + project + "\" -nologo -v q \"-p:PhotoFinaleAssembly=" + photoFinale + "\"");

			// The port comes from the system by binding port 0 on loopback.
			Port = FreePort();
			DataFolder = Path.Combine(Path.GetTempPath(), "pf-direct-order-" + Guid.NewGuid().ToString("N"));
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" --port " + Port + " --data \"" + DataFolder + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			_server = new Process();
			_server.StartInfo = start;
			_server.OutputDataReceived += OnOutput;
			_server.ErrorDataReceived += OnOutput;
			_server.Start();
			// Without these two calls the OutputDataReceived and ErrorDataReceived handlers are
			// never raised, and the banner would never be seen.
			_server.BeginOutputReadLine();
			_server.BeginErrorReadLine();
			DateTime deadline = DateTime.Now.AddSeconds(60);
			while (!_listening.WaitOne(200))
			{
				if (_server.HasExited || DateTime.Now > deadline)
				{
					// A constructor that throws leaves no object for xUnit to dispose, so cleanup
					// happens here. The buffer is still readable afterwards for the message.
					Dispose();
					throw new InvalidOperationException("The direct order server's stand-in did not start:\n" + Output);
				}
			}
		}

		public void Dispose()
		{
			try
			{
				// HasExited and Kill throw InvalidOperationException when the process is already
				// gone. That is ignored so disposal and folder removal still run.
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
			try
			{
				// The folder may not exist if the server stopped before creating it.
				if (Directory.Exists(DataFolder))
					Directory.Delete(DataFolder, true);
			}
			catch (IOException)
			{
			}
		}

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

		private void OnOutput(object sender, DataReceivedEventArgs e)
		{
			// A null line marks the end of that stream.
			if (e.Data == null)
				return;
			lock (_output)
			{
				_output.AppendLine(e.Data);
			}
			if (e.Data.StartsWith("Direct order server stand-in", StringComparison.Ordinal))
				_listening.Set();
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string RepositoryRoot([CallerFilePath] string source = "")
		{
			// CallerFilePath gives this source file's path at build time. Three levels up from its
			// folder, past Order, PhotoFinale.Tests and tests, is the repository root.
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", "..", ".."));
		}

		/// <summary>
		/// The child's output is not redirected, and a non-zero exit code becomes an exception
		/// naming the command.
		/// </summary>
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
	}
}
