using System;

namespace Normero.Platform {
	/// <summary>
	/// Represents an exception that can safely be ignored.
	/// This is usally when a user enteres an incorrect password,
	/// which really isn't an exceptional situation.
	/// </summary>
	public class UserWarningException : NormeroException {
		/// <summary>
		/// Callers can catch this apart from other NormeroException errors and show its message
		/// instead of failing.
		/// </summary>
		public UserWarningException() : base() {
		}

		public UserWarningException(string message) : base(message) {
		}

		public UserWarningException(string message, Exception innerException) : base(message, innerException) {
		}
	}
}
