// Stand-in for Microsoft.Web.Services3.SoapContext (Web Services Enhancements 3.0, not served): the
// addressing information of a SOAP message.

using Microsoft.Web.Services3.Addressing;

namespace Microsoft.Web.Services3
{
	public class SoapContext
	{
		private AddressingHeaders _addressing;

		public SoapContext()
		{
			_addressing = new AddressingHeaders();
		}

		public AddressingHeaders Addressing
		{
			get { return _addressing; }
		}
	}
}
