// Stand-in for Microsoft.Web.Services3.Addressing.AddressingHeaders (Web Services Enhancements 3.0, not
// served): where a SOAP message is going.

namespace Microsoft.Web.Services3.Addressing
{
	public class AddressingHeaders
	{
		private EndpointReference _destination;

		public EndpointReference Destination
		{
			get { return _destination; }
			set { _destination = value; }
		}
	}
}
