/*
 * Keeps a SecurityContext logged on while an Impersonator is alive. On disposal it logs the
 * context off if the context's authentication state has changed since construction.
 */
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;

namespace Normero.Platform.Security {
	public class Impersonator : DisposableObject {
		private bool _originalState;
		private SecurityContext _context;

		public Impersonator() {
		}

		public Impersonator(SecurityContext context) {
			if (context != null) {
				if (!context.IsAuthenticated) {
					context.Logon();
				} else {
					_originalState = true;
				}
				_context = context;
			}
		}

		public bool IsImpersonating {
			get {
				if(_context == null)
					return false;
				return _context.IsAuthenticated;
			}
		}

		/// <summary>
		/// Compares the current authentication state with the state seen at construction. A context
		/// that was already authenticated is left logged on, and one logged on here is logged off.
		/// The reference is then cleared, so a second Dispose does nothing.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (_context != null) {
					if (_context.IsAuthenticated != _originalState) {
						_context.Logoff();
					}
					_context = null;
				}
			}
		}

		public static Impersonator Create(SecurityContext context) {
			return new Impersonator(context);
		}
	}
}
