/*
 * Acts as a process-wide client for a remote security service: it logs users on, renews their
 * token, saves dealer and user changes, and keeps cached copies of user and dealer data. LogonUser
 * must run first, because it stores the credentials and token that RenewAuthentication and
 * RequestSaveDealer read later. Service calls go through a proxy from GetSecurityService, which
 * asks for signing and encryption. If the logon call fails for any reason other than rejected
 * credentials, LogonUser checks the cached password hash so the user can still be admitted.
 */
using System;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;
using Normero.Platform;
using Normero.Platform.Diagnostics;
using Normero.Security.WSSecurity;
using Normero.Lab.Entity;
using System.Data;
using System.Security;
using Crypto = Normero.Platform.Security.Crypto;

namespace Normero.Security
{
	/// <summary>
	/// Provides access to security related services.
	/// </summary>
	public class SecurityAgent : AgentBase
	{
		/// <summary>
		/// Built by the static constructor. Instances made with the public constructor keep their
		/// own token and credentials and do not share this one's.
		/// </summary>
		private static SecurityAgent _instance;
		private SecurityToken _securityToken;
		/// <summary>
		/// Set by LogonUser and cleared by Logoff. RequestSaveDealer reads its Domain after a save
		/// and RenewAuthentication requires it, so a logon must come first.
		/// </summary>
		private Normero.Platform.Security.NormeroCredential _credentials;
		private Uri _authority;

		static SecurityAgent()
		{
			_instance = new SecurityAgent();
		}

		/// <summary>
		/// Instantiates a new SecurityAgent object.
		/// </summary>
		public SecurityAgent()
		{
		}

		/// <summary>
		/// Provides access to a singleton SecurityAgent instance.
		/// </summary>
		public static SecurityAgent Instance
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Saves changes to the dealer.  Only authorized users with the appropriate permissions
		/// </summary>
		/// <param name="update"></param>
		public void RequestSaveDealer(DealerDataSet update)
		{
			// GetChanges returns null when nothing has changed, and then the method returns
			// without calling the service.
			DataSet ds = update.GetChanges();

			if (ds != null)
			{
				using (SecurityServiceWse service = GetSecurityService(true, true))
				{
					UpdateDealerRequest request = new UpdateDealerRequest();

					request.Updates = SerializeDataSet(ds);

					UpdateDealerResponse response = service.UpdateDealer(request);

					// Changes are accepted and cached only when the service reports at least one
					// affected row. If no rows are affected, the changes stay pending so a later
					// save can resend them.
					if (response.RecordsAffected > 0)
					{
						update.AcceptChanges();
						string dealerCacheKey = GetDealerCacheKey(_credentials.Domain);
						CacheDealerData(update, dealerCacheKey);
					}
					else
						throw new UserWarningException("0 records were affected.");
				}
			}
		}

		/// <summary>
		/// Saves changes to the user.  Only authorized users with the appropriate permissions
		/// </summary>
		/// <param name="userData"></param>
		public void RequestSaveUser(UserDataSet userData)
		{
			DataSet ds = userData.GetChanges();

			if (ds != null)
			{
				using (SecurityServiceWse service = GetSecurityService(true, true))
				{
					UpdateUserRequest request = new UpdateUserRequest();

					request.Updates = SerializeDataSet(ds);

					UpdateUserResponse response = service.UpdateUser(request);

					if (response.RecordsAffected > 0)
					{
						userData.AcceptChanges();
						// For dealer "D1" and user "bob" this key is "USER.D1.bob", the same form
						// LogonUser builds from the credentials.
						string userCacheKey = GetUserCacheKey(NormeroUser.Current.DealerCode, NormeroUser.Current.UserName);
						CacheUserData(userData, userCacheKey);
					}
					else
						throw new UserWarningException("0 records were affected.");
				}
			}
		}

		private SecurityServiceWse GetSecurityService()
		{
			return GetSecurityService(false,false);
		}

		private SecurityServiceWse GetSecurityService(bool signature, bool secure)
		{
			// Starts with no flags. For example, (true, true) gives Signature | Encrypt, and the
			// parameterless overload adds no flags.
			MessageOptions storeOptions = 0;
			if (signature)
				storeOptions |= MessageOptions.Signature;
			if (secure)
				storeOptions |= MessageOptions.Encrypt;		
			return (SecurityServiceWse)GetProxy(storeOptions);
		}

		public SecurityToken Token
		{
			get { return _securityToken; }
		}

		/// <summary>
		/// Renews the user's credentials by requesting a new token from the authorization
		/// service.  If the security token has expired, this method will refresh it.
		/// </summary>
		public void RenewAuthentication()
		{
			if (_credentials != null)
			{
				Log.Trace("Security token has expired. Attempting to renew.");
				// The old token is cleared first, so if GetToken throws, Token returns null rather
				// than the expired token.
				_securityToken = null;
				_securityToken = _credentials.GetToken();
			}
			else
				throw new SecurityException("No credentials found. Authentication renewal can only occur after an initial authentication.");
		}

		private void CacheDealerData(DealerDataSet dealerData, string cacheKey)
		{
			WriteData(dealerData, cacheKey);
		}

		private void CacheUserData(UserDataSet userData, string cacheKey)
		{
			// Only row 0 is handled, so the dataset must hold at least one user row. The plain
			// values are saved, replaced by hashes for the cache write, and then restored.
			// AcceptChanges after each swap keeps these swaps from becoming pending changes that
			// RequestSaveUser would send.
			string passwd = userData.User[0].Password;
			string passwdreq = userData.User[0].PasswordReminder;
			
			userData.User[0].Password = Crypto.Hash(passwd);
			userData.User[0].PasswordReminder = Crypto.Hash(passwdreq);
			userData.AcceptChanges();
			WriteData(userData, cacheKey);

			userData.User[0].Password = passwd;
			userData.User[0].PasswordReminder = passwdreq;
			userData.AcceptChanges();
		}		

		private string GetUserCacheKey(string dealerCode, string userName)
		{
			return String.Format("USER.{0}.{1}", dealerCode, userName);
		}

		private string GetDealerCacheKey(string dealerCode)
		{
			// For dealer code "D1" this gives "DEALER.D1".
			return String.Format("DEALER.{0}", dealerCode);
		}

		/// <summary>
		/// Authenticates an application user.
		/// </summary>
		/// <param name="credentials">The user's credentials.</param>
		/// <param name="authority">The authority the user is logged on against.</param>
		/// <returns>A NormeroUser object containing information about the user. </returns>
		public NormeroUser LogonUser(Normero.Platform.Security.NormeroCredential credentials, Uri authority)
		{
			NormeroUser result = null;
			string userCacheKey = GetUserCacheKey(credentials.Domain, credentials.UserName);
			string dealerCacheKey = GetDealerCacheKey(credentials.Domain);

			try
			{
				// If anything later in the try block throws, the catch resets this token to null.
				_securityToken = credentials.GetToken();
				using (SecurityServiceWse store = GetSecurityService(true, true))
				{
					Log.Trace("USER LOGON[DealerCode:{0} Username:{1} AuthType:{2} Authority:{3}].",
					credentials.Domain, credentials.UserName, credentials.AuthenticationType, authority.AbsoluteUri);

					LogonUserRequest request = new LogonUserRequest();
					LogonUserResponse response = store.LogonUser(request);
					UserDataSet userData = (UserDataSet)DeserializeDataSet(typeof(UserDataSet), response.User);
					DealerDataSet dealerData = (DealerDataSet)DeserializeDataSet(typeof(DealerDataSet), response.Dealer);
					// Authority and credentials are stored only after both datasets have been
					// deserialized.
					_authority = authority;
					_credentials = credentials;
					result = new NormeroUser(userData, credentials.Domain, dealerData);

					// cache dealer and user data
					CacheDealerData(dealerData,dealerCacheKey);
					CacheUserData(userData, userCacheKey);
				}
			}
			catch (Exception e)
			{
				_securityToken = null;
				Log.Trace(e);
				Log.Trace("Authentication failure. Trying cached credentials.");
				// True only when the service's SOAP fault code name matches
				// TrustFault.FailedAuthenticationCode, meaning the credentials were rejected. In
				// that case the cache cannot admit the user and the method returns null.
				bool failedAuthentication = e is System.Web.Services.Protocols.SoapException &&
					String.Compare(((System.Web.Services.Protocols.SoapException)e).Code.Name,TrustFault.FailedAuthenticationCode.Name,false,System.Globalization.CultureInfo.InvariantCulture) == 0;

				// requery cache for the raw user data ignoring last modified date.
				UserDataSet userData = (UserDataSet)ReadData(typeof(UserDataSet), userCacheKey, TimeSpan.Zero);

				// confirm cached hash against the supplied password
				if (!failedAuthentication &&
					userData != null && userData.User.Count > 0 &&
					String.Compare(userData.User[0].Password, Crypto.Hash(credentials.Password), false, System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					// A cache match restores the token, authority and credentials just as an
					// online logon does. The dealer data may be null if it was never cached.
					_securityToken = credentials.GetToken();
					_authority = authority;
					_credentials = credentials;
					DealerDataSet dealerData = (DealerDataSet)ReadData(typeof(DealerDataSet), dealerCacheKey, TimeSpan.Zero);

					result = new NormeroUser(userData, credentials.Domain, dealerData);
				}
				
				// Three outcomes: a cache match returns a user, rejected credentials return null,
				// and any other failure rethrows the original exception.
				if (result == null && !failedAuthentication)
					throw;
			}

			return result;
		}

		/// <summary>
		/// Terminates a user's session.
		/// </summary>
		public void Logoff()
		{
			// After this call RenewAuthentication throws SecurityException until LogonUser runs
			// again.
			_securityToken = null;
			_credentials = null;
			_authority = null;
		}
	}
}
