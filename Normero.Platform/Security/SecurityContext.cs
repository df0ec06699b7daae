using System.Net;

namespace Normero.Platform.Security
{
	/// <summary>
	/// Credentials to sign on with through the AuthenticationService, for the span of an Impersonator.
	/// </summary>
	public class SecurityContext
	{
		private ICredentials _credentials;

		public SecurityContext(ICredentials credentials)
		{
			_credentials = credentials;
		}

		public bool IsAuthenticated
		{
			get { return AuthenticationService.IsAuthenticated; }
		}

		public void Logon()
		{
			AuthenticationService.Logon(_credentials);
		}

		public void Logoff()
		{
			AuthenticationService.Logoff();
		}
	}
}
