using System;
using System.Diagnostics;
using System.IO;

namespace Normero.PhotoFinale.Utility
{
	/// <summary>
	/// The program's exception log and, when support mode is on, its trace log: plain text files in
	/// the Logs folder under the application data directory.
	/// </summary>
	public class Log
	{
		private const string ExceptionLogName = "Exceptions.log";
		private const string TraceLogName = "Trace.log";

		private static readonly object _lock = new object();
		private static string _logDirectory = Path.GetTempPath();
		private static bool _tracingEnabled = false;

		/// <summary>
		/// Sets the folder the logs are written to; called first at startup so that a failure in
		/// the rest of it can still be logged.
		/// </summary>
		public static void InitializeExceptionLog(string appDataDirectory)
		{
			lock (_lock)
			{
				_logDirectory = appDataDirectory + @"\Logs\";
				Directory.CreateDirectory(_logDirectory);
			}
		}

		public static void UnInitialize()
		{
			Trace("Log closed");
		}

		/// <summary>
		/// Support mode: while on, Trace writes to the trace log.
		/// </summary>
		public static bool TracingEnabled
		{
			get { return _tracingEnabled; }
			set { _tracingEnabled = value; }
		}

		public static void Exception(System.Exception exception)
		{
			Exception(exception == null ? "(null exception)" : exception.ToString());
		}

		public static void Exception(string message)
		{
			Write(ExceptionLogName, message);
			Trace("Exception: " + message);
		}

		public static void Trace(string message)
		{
			if (_tracingEnabled)
			{
				Write(TraceLogName, message);
			}
		}

		public static void ViewExceptionLog()
		{
			Open(_logDirectory + ExceptionLogName);
		}

		public static void ViewTraceLog()
		{
			Open(_logDirectory + TraceLogName);
		}

		public static void ViewLogFolder()
		{
			Open(_logDirectory);
		}

		private static void Write(string logName, string message)
		{
			try
			{
				lock (_lock)
				{
					File.AppendAllText(_logDirectory + logName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + message + Environment.NewLine);
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		private static void Open(string path)
		{
			// A log not yet written is created empty so that the viewer has something to show.
			if (!path.EndsWith(@"\") && !File.Exists(path))
			{
				Write(Path.GetFileName(path), "Log started");
			}
			try
			{
				Process.Start(path);
			}
			catch (System.Exception exception)
			{
				Write(ExceptionLogName, exception.ToString());
			}
		}
	}
}
