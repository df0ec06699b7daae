using System;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Web.Services3.Security.Tokens;
using Normero.Platform.Configuration;

namespace Normero.Platform.Security {
	public class LogonEventArgs : EventArgs {
		private NormeroPrincipal _principal;

		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public LogonEventArgs(NormeroPrincipal principal) {
			_principal = principal;
		}

		public NormeroPrincipal Principal {
			get { return _principal; }
		}
	}

	/// <summary>
	/// Manages authentication to the authorities configured for the application.
	/// </summary>
	public class AuthenticationService {
		private static IAuthenticationProvider _authProvider;
		private static string _authType;
		private static Uri _authority;
		private static DateTime _logonTime;

		public static event LogonEventHandler UserLogon;

		public static event LogoffEventHandler UserLogoff;

		private AuthenticationService() {
		}

		static AuthenticationService() {
			SecurityConfiguration config = new SecurityConfiguration();

			// Without a security configuration the provider stays null, and the members that use
			// it cannot work.
			if(config.Exists) {
				_authType = config.AuthenticationType;
				_authority = config.Authority;
				_authProvider = (IAuthenticationProvider)Activator.CreateInstance(config.AuthenticationProviderType);
			}
		}

		public static DateTime LogonTime {
			get { return _logonTime; }
		}

		public static SecurityToken Token {
			get {
				SecurityToken token = _authProvider.Token;

				if(token != null) {
					// Renewal may replace the token, so it is read again below; a null token is
					// returned without renewal.
					if(token.RequiresRenewal || token.IsExpired)
						_authProvider.RenewAuthentication();
				}

				return _authProvider.Token;
			}
		}

		public static NormeroPrincipal Principal {
			get { return Thread.CurrentPrincipal as NormeroPrincipal; }
		}

		public static void RenewAuthentication() {
			_authProvider.RenewAuthentication();
		}

		/// <summary>
		/// Authenticates a user.
		/// </summary>
		/// <param name="credentials">Credentials used to authenticate the user.</param>
		/// <returns>True on success or false is returned (if you do not configure your ui to not allow null passwords or blank usernames).</returns>
		public static bool Logon(ICredentials credentials) {
			// Only one user may be signed in per thread principal.
			if(IsAuthenticated)
				throw new AuthenticationException("A user is already signed in.");
			
			NormeroCredential creds = null;

			if(credentials is NormeroCredential) {
				creds = (NormeroCredential)credentials;
			} else if(credentials is NetworkCredential) {
				creds = new NormeroCredential((NetworkCredential)credentials, _authType);
			} else {
				// Null credentials also end up here.
				string msg = string.Format("Invalid credential type. Supported types are {0} and {1}.",
					typeof(NetworkCredential).FullName, typeof(NormeroCredential).FullName);

				throw new AuthenticationException(msg);
			}

			IUser user = _authProvider.Authenticate(creds, _authority);

			bool res = false;

			// A failed authentication returns false and leaves the principal and logon time
			// unchanged.
			if(user != null) {
				_logonTime = DateTime.Now;
				NormeroIdentity identity = new NormeroIdentity(user);
				NormeroPrincipal principal = new NormeroPrincipal(identity);
				// Set before UserLogon fires so handlers see the new principal.
				Thread.CurrentPrincipal = principal;

				EventUtil.DispatchEvent(UserLogon, new LogonEventArgs(principal));

				res = true;
			}

			return res;
		}

		/// <summary>
		/// Logs off the currently authenticated identity.
		/// </summary>
		public static void Logoff() {
			// Runs even when nobody is signed in; the provider is signed off before the principal
			// is cleared.
			_authProvider.Logoff();
			Thread.CurrentPrincipal = null;
			
			EventUtil.DispatchEvent(UserLogoff, EventArgs.Empty);
		}

		/// <summary>
		/// Gets a value indicating wether or not the current user is authenticated.
		/// </summary>
		public static bool IsAuthenticated {
			get {
				NormeroPrincipal principal = Thread.CurrentPrincipal as NormeroPrincipal;

 				// Both a NormeroPrincipal and an authenticated identity are required.
 				return principal != null && principal.Identity.IsAuthenticated;
			}
		}
	}
}
