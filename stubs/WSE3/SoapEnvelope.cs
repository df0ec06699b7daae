// Stand-in for Microsoft.Web.Services3.SoapEnvelope (Web Services Enhancements 3.0, not served): the
// outgoing SOAP message as an XML document, with its header, body and message context.

using System.Xml;

namespace Microsoft.Web.Services3
{
	public class SoapEnvelope : XmlDocument
	{
		private SoapContext _context;

		public SoapEnvelope()
		{
			_context = new SoapContext();
		}

		public XmlElement Envelope
		{
			get { return DocumentElement; }
		}

		/// <summary>
		/// The soap:Header element, created in front of the body when the message has none.
		/// </summary>
		public XmlElement Header
		{
			get
			{
				XmlElement header = Envelope[WSNames.Header, Envelope.NamespaceURI];
				if (header == null)
				{
					header = CreateElement(Envelope.Prefix, WSNames.Header, Envelope.NamespaceURI);
					Envelope.InsertBefore(header, Body);
				}
				return header;
			}
		}

		public XmlElement Body
		{
			get { return Envelope[WSNames.Body, Envelope.NamespaceURI]; }
		}

		public SoapContext Context
		{
			get { return _context; }
			internal set { _context = value; }
		}

		private static class WSNames
		{
			public const string Header = "Header";
			public const string Body = "Body";
		}
	}
}
