using System;

namespace Normero.Platform
{
	/// <summary>
	/// Controls the process a message must go through when being communicated.
	/// </summary>
	[FlagsAttribute]
	public enum MessageOptions
	{
		/// <summary>
		/// Use no special options (Not recommended as there will be no security).
		/// </summary>
		None = 0,
		/// <summary>
		/// Sign the message to ensure integrity.
		/// </summary>
		Signature = 1,
		/// <summary>
		/// Encrypt the message.
		/// </summary>
		Encrypt = 2,
		/// <summary>
		/// Identify the signed-on user with the message.
		/// </summary>
		Authenticated = 4,
	}
}
