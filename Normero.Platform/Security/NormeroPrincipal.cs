/*
 * Wraps a NormeroIdentity as an IPrincipal and answers role checks from the roles of that
 * identity's user.
 */
using System;
using System.Security.Principal;

namespace Normero.Platform.Security {
	/// <summary>
	/// Summary description for NormeroPrincipal.
	/// </summary>
	public class NormeroPrincipal : IPrincipal {
		private NormeroIdentity _identity;

		public NormeroPrincipal() {
		}

		public NormeroPrincipal(NormeroIdentity identity) {
			if(identity == null)
				throw new ArgumentNullException("identity");

			_identity = identity;
		}

		public NormeroIdentity Identity {
			get { return _identity; }
			set { _identity = value; }
		}

		IIdentity IPrincipal.Identity {
			get { return _identity; }
		}

		#region IPrincipal Members

		public bool IsInRole(string role) {
			// The parameterless constructor leaves Identity null, so it must be set before this is
			// called. A null Roles list matches no role. string.Compare here is case-sensitive and
			// culture-aware.
			if(Identity.User.Roles != null) {
				foreach(string r in Identity.User.Roles) {
					if(string.Compare(r, role) == 0)
						return true;
				}
			}

			return false;
		}

		#endregion
	}
}
