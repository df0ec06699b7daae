// Stand-in for Microsoft.Web.Services3.SoapFilterResult (Web Services Enhancements 3.0, not served).

namespace Microsoft.Web.Services3
{
	public enum SoapFilterResult
	{
		Continue
	}
}
