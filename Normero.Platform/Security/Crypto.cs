using System;
using System.Security.Cryptography;
using System.Text;

namespace Normero.Platform.Security
{
	/// <summary>
	/// Cryptographic helpers.
	/// </summary>
	public class Crypto
	{
		private Crypto()
		{
		}

		/// <summary>
		/// Returns the SHA-256 hash of the text's UTF-8 bytes, in base 64; equal texts give equal
		/// hashes, so a stored hash can be checked against a password without keeping the password.
		/// </summary>
		public static string Hash(string value)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(value)));
			}
		}
	}
}
