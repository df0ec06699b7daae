// Stand-in for Microsoft.Web.Services3.Addressing.EndpointReference (Web Services Enhancements 3.0, not
// served): the address a SOAP message is sent to.

using System;

namespace Microsoft.Web.Services3.Addressing
{
	public class EndpointReference
	{
		private Uri _transportAddress;

		public EndpointReference(Uri address)
		{
			_transportAddress = address;
		}

		public Uri TransportAddress
		{
			get { return _transportAddress; }
		}
	}
}
