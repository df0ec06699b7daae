using System;

namespace Normero.Platform {
	/// <summary>
	/// Represents an error raised by the platform or by an application built on it.
	/// </summary>
	public class NormeroException : Exception {
		public NormeroException() : base() {
		}

		public NormeroException(string message) : base(message) {
		}

		public NormeroException(string message, Exception innerException) : base(message, innerException) {
		}
	}
}
