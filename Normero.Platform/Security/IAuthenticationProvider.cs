using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3.Security.Tokens;

namespace Normero.Platform.Security
{
	/// <summary>
	/// Specifies an authentication provider that can validate a users credentials.
	/// </summary>
	public interface IAuthenticationProvider
	{
		/// <summary>
		/// Returns the signed-on user; the token is then exposed through Token.
		/// </summary>
		IUser Authenticate(NormeroCredential credentials, Uri authority);
		void RenewAuthentication();
		void Logoff();
		
		SecurityToken Token { get; }
	}
}
