using System.Security.Principal;

namespace Normero.Platform.Security
{
	/// <summary>
	/// The identity of a user signed on through the AuthenticationService.
	/// </summary>
	public class NormeroIdentity : IIdentity
	{
		private IUser _user;

		public NormeroIdentity(IUser user)
		{
			_user = user;
		}

		public IUser User
		{
			get { return _user; }
		}

		public string Name
		{
			get { return _user.UserName; }
		}

		public string AuthenticationType
		{
			get { return "Normero"; }
		}

		public bool IsAuthenticated
		{
			get { return _user != null; }
		}
	}
}
