// Stand-in for Microsoft.Web.Services3.Security.Tokens.SecurityToken (Web Services Enhancements 3.0, not
// served): a credential with a limited lifetime that is written into the WS-Security header.

using System;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
	public abstract class SecurityToken
	{
		/// <summary>
		/// How long a token is accepted after it was made.
		/// </summary>
		public static readonly TimeSpan DefaultTimeToLive = TimeSpan.FromMinutes(5);

		/// <summary>
		/// Within this time before its end a token is renewed.
		/// </summary>
		private static readonly TimeSpan RenewalWindow = TimeSpan.FromMinutes(1);

		private string _id;
		private DateTime _created;
		private DateTime _expires;

		protected SecurityToken()
		{
			_id = "SecurityToken-" + Guid.NewGuid().ToString();
			_created = DateTime.UtcNow;
			_expires = _created + DefaultTimeToLive;
		}

		public string Id
		{
			get { return _id; }
		}

		public DateTime Created
		{
			get { return _created; }
		}

		public DateTime Expires
		{
			get { return _expires; }
		}

		public virtual bool IsExpired
		{
			get { return DateTime.UtcNow >= _expires; }
		}

		public virtual bool RequiresRenewal
		{
			get { return DateTime.UtcNow >= _expires - RenewalWindow; }
		}

		/// <summary>
		/// The token as the element that goes inside the wsse:Security header.
		/// </summary>
		public abstract XmlElement GetXml(XmlDocument document);
	}
}
