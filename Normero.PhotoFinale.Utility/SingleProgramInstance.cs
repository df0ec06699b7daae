using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// Tells whether another copy of the program already runs, and lets a second copy bring the
	/// first one forward. The first copy holds a listening socket on the local machine whose port
	/// comes from the instance name; a second copy cannot take the port, and connecting to it
	/// raises the first copy's window.
	/// </summary>
	public class SingleProgramInstance : IDisposable
	{
		private TcpListener _listener;
		private int _port;

		public SingleProgramInstance(string name)
		{
			// A stable port in the dynamic range, 49152 to 65535, from the name.
			int hash = 17;
			foreach (char c in name)
			{
				hash = unchecked(hash * 31 + c);
			}
			_port = 49152 + (int)((uint)hash % 16384);
			try
			{
				_listener = new TcpListener(IPAddress.Loopback, _port);
				_listener.Start();
				_listener.BeginAcceptTcpClient(OnRaise, null);
			}
			catch (SocketException)
			{
				_listener = null;
			}
		}

		/// <summary>
		/// False when another copy of the program already holds the name.
		/// </summary>
		public bool IsSingleInstance
		{
			get { return _listener != null; }
		}

		/// <summary>
		/// Asks the copy that holds the name to bring its window forward.
		/// </summary>
		public void RaiseOtherProcess()
		{
			using (TcpClient client = new TcpClient())
			{
				client.Connect(IPAddress.Loopback, _port);
			}
		}

		public void Dispose()
		{
			if (_listener != null)
			{
				_listener.Stop();
				_listener = null;
			}
		}

		private void OnRaise(IAsyncResult result)
		{
			TcpListener listener = _listener;
			if (listener == null)
			{
				return;
			}
			try
			{
				listener.EndAcceptTcpClient(result).Close();
				if (Application.OpenForms.Count > 0)
				{
					Form form = Application.OpenForms[0];
					form.BeginInvoke(new MethodInvoker(delegate
					{
						if (form.WindowState == FormWindowState.Minimized)
						{
							form.WindowState = FormWindowState.Normal;
						}
						form.Activate();
					}));
				}
				listener.BeginAcceptTcpClient(OnRaise, null);
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
