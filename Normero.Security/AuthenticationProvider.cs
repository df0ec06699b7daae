/*
 * Authenticates, renews, logs off and exposes the current token by handing each call to the shared
 * SecurityAgent.Instance, which holds the logon state between these calls. Authenticate returns
 * whatever IUser LogonUser produces for the credentials and authority.
 */
using System;
using Normero.Platform;
using Normero.Platform.Security;
using Normero.Security.WSSecurity;
using Normero.Platform.Diagnostics;
using Microsoft.Web.Services3.Security.Tokens;
namespace Normero.Security
{
	public class AuthenticationProvider : IAuthenticationProvider
	{
		public AuthenticationProvider() 
		{
		}
		//
		public IUser Authenticate(NormeroCredential credentials, Uri authority)
		{
			return SecurityAgent.Instance.LogonUser(credentials, authority);
		}

		public void RenewAuthentication()
		{
			SecurityAgent.Instance.RenewAuthentication();
		}
		public void Logoff()
		{
			SecurityAgent.Instance.Logoff();
		}
		/// <summary>
		/// Read on each access, so it reflects the token SecurityAgent holds at that moment,
		/// including after a renewal or logoff.
		/// </summary>
		public SecurityToken Token { get { return SecurityAgent.Instance.Token;}}
	}
}
