using System;
using System.Diagnostics;

namespace Normero.Platform.Diagnostics {
	/// <summary>
	/// Writes the platform's trace and exception messages to the trace listeners of the process
	/// (System.Diagnostics.Trace), prefixed with the time and the managed thread id.
	/// </summary>
	public class Log : IDisposable {
		private string _block;
		private Stopwatch _watch;

		private Log(string block) {
			_block = block;
			_watch = Stopwatch.StartNew();
			Write("BEGIN", _block);
		}

		/// <summary>
		/// Writes a formatted trace message.
		/// </summary>
		public static void Trace(string format, params object[] args) {
			Write("TRACE", Format(format, args));
		}

		/// <summary>
		/// Writes an exception as a trace message.
		/// </summary>
		public static void Trace(Exception exception) {
			Write("TRACE", exception.ToString());
		}

		/// <summary>
		/// Writes an exception that was caught and handled.
		/// </summary>
		public static void Exception(Exception exception) {
			Write("EXCEPTION", exception.ToString());
		}

		/// <summary>
		/// Writes a message about a condition that should not occur.
		/// </summary>
		public static void Fail(string format, params object[] args) {
			Write("FAIL", Format(format, args));
		}

		/// <summary>
		/// Writes the start of a block of work; disposing the returned object writes its end and how
		/// long it took.
		/// </summary>
		public static Log TraceBlock(string format, params object[] args) {
			return new Log(Format(format, args));
		}

		public void Dispose() {
			if (_watch != null) {
				_watch.Stop();
				Write("END", string.Format("{0} ({1} ms)", _block, _watch.ElapsedMilliseconds));
				_watch = null;
			}
		}

		private static string Format(string format, object[] args) {
			if (args == null || args.Length == 0)
				return format;
			return string.Format(format, args);
		}

		private static void Write(string category, string message) {
			System.Diagnostics.Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now,
				System.Threading.Thread.CurrentThread.ManagedThreadId, message), category);
		}
	}
}
