/*
 * WSE SOAP filter that traces each message's last body element name and destination address, then
 * lets processing continue with the message unchanged.
 */
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Xml;
using Normero.Platform.Diagnostics;
using Normero.Security.WSSecurity;
namespace Normero.Security
{
	public class SecurityOutputFilter : SoapFilter
	{
		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
			Log.Trace("SERVICE REQUEST({0}:{1})", envelope.Body.LastChild.Name,envelope.Context.Addressing.Destination.TransportAddress.AbsoluteUri);
			return SoapFilterResult.Continue;
		}
	}
}
