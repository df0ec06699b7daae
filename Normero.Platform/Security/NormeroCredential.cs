using System.Net;
using Microsoft.Web.Services3.Security.Tokens;

namespace Normero.Platform.Security
{
	/// <summary>
	/// A user's credentials for the Normero services: user name and password, the dealer code as the
	/// domain, and the kind of authentication asked for.
	/// </summary>
	public class NormeroCredential : NetworkCredential
	{
		private string _authenticationType;

		public NormeroCredential(NetworkCredential credential, string authenticationType)
			: this(credential.UserName, credential.Password, credential.Domain, authenticationType)
		{
		}

		public NormeroCredential(string userName, string password, string domain, string authenticationType)
			: base(userName, password, domain)
		{
			_authenticationType = authenticationType;
		}

		public string AuthenticationType
		{
			get { return _authenticationType; }
		}

		/// <summary>
		/// Returns a new token for the security header of a service call. Its user name is
		/// "DEALERCODE\username", or the plain user name when there is no dealer code.
		/// </summary>
		public SecurityToken GetToken()
		{
			string name = (Domain != null && Domain.Length > 0) ? Domain + "\\" + UserName : UserName;
			return new UsernameToken(name, Password);
		}
	}
}
