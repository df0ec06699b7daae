// Stand-in for Microsoft.Web.Services3.SoapFilter (Web Services Enhancements 3.0, not served): a step
// that sees each outgoing SOAP envelope before it is sent.

namespace Microsoft.Web.Services3
{
	public abstract class SoapFilter
	{
		protected SoapFilter()
		{
		}

		public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
	}
}
