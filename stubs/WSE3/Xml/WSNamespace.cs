// Stand-in for the XML names of Web Services Enhancements 3.0 (not served): the namespaces of the
// WS-Security header and of WS-Trust faults.

namespace Microsoft.Web.Services3.Xml
{
	public static class WSNamespace
	{
		public const string Security = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public const string Utility = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		public const string PasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";
		public const string Trust = "http://schemas.xmlsoap.org/ws/2005/02/trust";
	}
}
