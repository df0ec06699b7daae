using System;

namespace Normero.Platform.Security
{
	/// <summary>
	/// Represents a failure to sign a user on or off.
	/// </summary>
	public class AuthenticationException : NormeroException
	{
		public AuthenticationException(string message) : base(message)
		{
		}

		public AuthenticationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
