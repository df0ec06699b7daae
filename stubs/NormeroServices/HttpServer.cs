// Stand-in for the maker's web servers (part of stubs/NormeroServices): HTTP/1.1 on localhost, plain and
// TLS on the same port. The program's client agent turns the configured http:// address into https:// for
// a secure call made before sign-in, so one port answers both; HttpListener can't, hence a small server of
// its own on TcpListener.
#if NORMERO_SERVICES
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace NormeroServices
{
	public sealed class HttpRequest
	{
		public string Method;
		public string Path;
		public string Query;
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body;
		public bool Secure;
		public bool Close;

		public string Header(string name)
		{
			string value;
			return Headers.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>
		/// The scheme, host and port the client called, e.g. http://localhost:8731.
		/// </summary>
		public string BaseUrl
		{
			get { return (Secure ? "https://" : "http://") + (Header("Host") ?? "localhost"); }
		}
	}

	public sealed class HttpResponse
	{
		public int Status;
		public string ContentType;
		public byte[] Body;

		public HttpResponse(int status, string contentType, byte[] body)
		{
			Status = status;
			ContentType = contentType;
			Body = body;
		}

		public static HttpResponse Text(int status, string text)
		{
			return new HttpResponse(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text + "\n"));
		}

		public string Reason
		{
			get
			{
				switch (Status)
				{
					case 200: return "OK";
					case 400: return "Bad Request";
					case 403: return "Forbidden";
					case 404: return "Not Found";
					case 405: return "Method Not Allowed";
					case 500: return "Internal Server Error";
					default: return "Status";
				}
			}
		}
	}

	public sealed class HttpServer
	{
		private readonly int _port;
		private readonly X509Certificate2 _certificate;
		private readonly Dispatcher _dispatcher;
		private readonly List<TcpListener> _listeners = new List<TcpListener>();
		private volatile bool _stopped;

		public HttpServer(int port, X509Certificate2 certificate, Dispatcher dispatcher)
		{
			_port = port;
			_certificate = certificate;
			_dispatcher = dispatcher;
		}

		/// <summary>
		/// Listens on the IPv4 loopback and, where there is one, the IPv6 loopback ("localhost" may be
		/// either).
		/// </summary>
		public void Start()
		{
			TcpListener v4 = new TcpListener(IPAddress.Loopback, _port);
			v4.Start();
			_listeners.Add(v4);
			try
			{
				TcpListener v6 = new TcpListener(IPAddress.IPv6Loopback, _port);
				v6.Start();
				_listeners.Add(v6);
			}
			catch (SocketException)
			{
			}
			foreach (TcpListener listener in _listeners)
			{
				TcpListener l = listener;
				Thread thread = new Thread(delegate() { AcceptLoop(l); });
				thread.IsBackground = true;
				thread.Start();
			}
		}

		public void Stop()
		{
			_stopped = true;
			foreach (TcpListener listener in _listeners)
				listener.Stop();
		}

		private void AcceptLoop(TcpListener listener)
		{
			while (!_stopped)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					continue;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				Thread thread = new Thread(delegate() { Serve(client); });
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>
		/// A connection whose first byte opens a TLS handshake (0x16) is served over TLS; requests are
		/// answered one after another until the client closes or asks to.
		/// </summary>
		private void Serve(TcpClient client)
		{
			try
			{
				using (client)
				{
					client.NoDelay = true;
					Stream stream = client.GetStream();
					byte[] first = new byte[1];
					if (client.Client.Receive(first, 0, 1, SocketFlags.Peek) == 0)
						return;
					bool secure = first[0] == 0x16;
					if (secure)
					{
						SslStream ssl = new SslStream(stream, false);
						ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
						stream = ssl;
					}

					HttpReader reader = new HttpReader(stream);
					while (true)
					{
						HttpRequest request = reader.ReadRequest();
						if (request == null)
							return;
						request.Secure = secure;

						HttpResponse response;
						try
						{
							response = _dispatcher.Handle(request);
						}
						catch (Exception e)
						{
							Console.Error.WriteLine(e);
							response = HttpResponse.Text(500, e.Message);
						}
						if (request.Method == "HEAD")
							response.Body = null;
						Write(stream, response, request.Close);
						if (request.Close)
							return;
					}
				}
			}
			catch (IOException)
			{
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception e)
			{
				// A connection that fails ends alone; the server goes on.
				Console.Error.WriteLine("Connection failed: " + e);
			}
		}

		private static void Write(Stream stream, HttpResponse response, bool close)
		{
			byte[] body = response.Body ?? new byte[0];
			StringBuilder head = new StringBuilder();
			head.AppendFormat(CultureInfo.InvariantCulture, "HTTP/1.1 {0} {1}\r\n", response.Status, response.Reason);
			if (response.ContentType != null)
				head.AppendFormat("Content-Type: {0}\r\n", response.ContentType);
			head.AppendFormat(CultureInfo.InvariantCulture, "Content-Length: {0}\r\n", body.Length);
			head.Append(close ? "Connection: close\r\n" : "Connection: keep-alive\r\n");
			head.Append("Server: NormeroServices\r\n\r\n");
			byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
			stream.Write(headBytes, 0, headBytes.Length);
			stream.Write(body, 0, body.Length);
			stream.Flush();
		}

		/// <summary>
		/// Reads HTTP/1.1 requests off a stream: request line, headers, and a body given by
		/// Content-Length or sent in chunks. A client that waits for "100 Continue" gets it.
		/// </summary>
		private sealed class HttpReader
		{
			private readonly Stream _stream;
			private readonly byte[] _buffer = new byte[16384];
			private int _position;
			private int _length;

			public HttpReader(Stream stream)
			{
				_stream = stream;
			}

			public HttpRequest ReadRequest()
			{
				string line;
				do
				{
					line = ReadLine();
					if (line == null)
						return null;
				}
				while (line.Length == 0);

				string[] parts = line.Split(' ');
				if (parts.Length < 3)
					throw new IOException("Bad request line: " + line);
				HttpRequest request = new HttpRequest();
				request.Method = parts[0];
				string target = parts[1];
				int query = target.IndexOf('?');
				request.Path = Uri.UnescapeDataString(query < 0 ? target : target.Substring(0, query));
				request.Query = query < 0 ? "" : target.Substring(query + 1);

				while ((line = ReadLine()) != null && line.Length > 0)
				{
					int colon = line.IndexOf(':');
					if (colon > 0)
						request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
				}
				if (line == null)
					return null;

				string connection = request.Header("Connection") ?? "";
				request.Close = parts[2] == "HTTP/1.0"
					? connection.IndexOf("keep-alive", StringComparison.OrdinalIgnoreCase) < 0
					: connection.IndexOf("close", StringComparison.OrdinalIgnoreCase) >= 0;

				string expect = request.Header("Expect");
				if (expect != null && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
				{
					byte[] proceed = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
					_stream.Write(proceed, 0, proceed.Length);
					_stream.Flush();
				}

				string encoding = request.Header("Transfer-Encoding");
				if (encoding != null && encoding.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
					request.Body = ReadChunked();
				else
				{
					string length = request.Header("Content-Length");
					request.Body = ReadBytes(length == null ? 0 : int.Parse(length, CultureInfo.InvariantCulture));
				}
				return request;
			}

			private byte[] ReadChunked()
			{
				MemoryStream body = new MemoryStream();
				while (true)
				{
					string size = ReadLine();
					if (size == null)
						throw new IOException("Connection closed inside a chunked body.");
					int semicolon = size.IndexOf(';');
					int count = int.Parse(semicolon < 0 ? size.Trim() : size.Substring(0, semicolon).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
					if (count == 0)
					{
						while (!string.IsNullOrEmpty(ReadLine()))
						{
						}
						return body.ToArray();
					}
					byte[] chunk = ReadBytes(count);
					body.Write(chunk, 0, chunk.Length);
					ReadLine();
				}
			}

			private bool Fill()
			{
				_position = 0;
				_length = _stream.Read(_buffer, 0, _buffer.Length);
				return _length > 0;
			}

			/// <summary>
			/// A line without its CR LF, or null when the connection closes first.
			/// </summary>
			private string ReadLine()
			{
				StringBuilder line = new StringBuilder();
				while (true)
				{
					if (_position >= _length && !Fill())
						return line.Length > 0 ? line.ToString() : null;
					byte b = _buffer[_position++];
					if (b == (byte)'\n')
					{
						if (line.Length > 0 && line[line.Length - 1] == '\r')
							line.Length--;
						return line.ToString();
					}
					line.Append((char)b);
				}
			}

			private byte[] ReadBytes(int count)
			{
				byte[] data = new byte[count];
				int done = 0;
				while (done < count)
				{
					if (_position >= _length && !Fill())
						throw new IOException("Connection closed inside a body.");
					int n = Math.Min(count - done, _length - _position);
					Buffer.BlockCopy(_buffer, _position, data, done, n);
					_position += n;
					done += n;
				}
				return data;
			}
		}
	}
}
#endif
