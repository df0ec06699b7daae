// Stand-in for Microsoft.Web.Services3.Security.TrustFault (Web Services Enhancements 3.0, not served):
// the fault code a service answers with when it refuses the credentials in the security header.

using System.Xml;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security
{
	public class TrustFault
	{
		public static readonly XmlQualifiedName FailedAuthenticationCode = new XmlQualifiedName("FailedAuthentication", WSNamespace.Trust);

		private TrustFault()
		{
		}
	}
}
