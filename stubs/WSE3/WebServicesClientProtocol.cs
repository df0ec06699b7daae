// Stand-in for Microsoft.Web.Services3.WebServicesClientProtocol (Web Services Enhancements 3.0, not
// served): a SoapHttpClientProtocol whose outgoing SOAP envelope carries the client's security token in a
// WS-Security header and passes through the output filters of the policy set on the proxy.

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private SoapContext _requestSoapContext;
		private SecurityToken _clientToken;
		private Policy _policy;

		public WebServicesClientProtocol()
		{
			_requestSoapContext = new SoapContext();
		}

		/// <summary>
		/// The context of the next outgoing message.
		/// </summary>
		public SoapContext RequestSoapContext
		{
			get { return _requestSoapContext; }
		}

		/// <summary>
		/// Every later request of this proxy carries the token in its WS-Security header.
		/// </summary>
		public void SetClientCredential<TSecurityToken>(TSecurityToken token) where TSecurityToken : SecurityToken
		{
			_clientToken = token;
		}

		public void SetPolicy(Policy policy)
		{
			_policy = policy;
		}

		/// <summary>
		/// The framework writes the envelope into the request stream of this request; the wrapper
		/// holds it back until it is complete, so the header and the filters can be applied first.
		/// </summary>
		protected override WebRequest GetWebRequest(Uri uri)
		{
			return new EnvelopeRequest(this, base.GetWebRequest(uri));
		}

		internal byte[] PrepareEnvelope(byte[] message, Uri destination)
		{
			if (_clientToken == null && (_policy == null || _policy.OutputFilters.Count == 0))
				return message;

			SoapEnvelope envelope = new SoapEnvelope();
			envelope.Load(new MemoryStream(message));
			_requestSoapContext.Addressing.Destination = new EndpointReference(destination);
			envelope.Context = _requestSoapContext;

			if (_clientToken != null)
			{
				XmlElement security = envelope.CreateElement("wsse", "Security", WSNamespace.Security);
				security.AppendChild(_clientToken.GetXml(envelope));
				envelope.Header.AppendChild(security);
			}

			if (_policy != null)
			{
				foreach (SoapFilter filter in _policy.OutputFilters)
					filter.ProcessMessage(envelope);
			}

			MemoryStream output = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(output, settings))
			{
				envelope.Save(writer);
			}
			return output.ToArray();
		}

		/// <summary>
		/// Forwards everything to the real HTTP request except the request stream, which is buffered.
		/// </summary>
		private class EnvelopeRequest : WebRequest
		{
			private WebServicesClientProtocol _owner;
			private WebRequest _inner;
			private EnvelopeStream _stream;

			public EnvelopeRequest(WebServicesClientProtocol owner, WebRequest inner)
			{
				_owner = owner;
				_inner = inner;
			}

			public override string Method { get { return _inner.Method; } set { _inner.Method = value; } }
			public override WebHeaderCollection Headers { get { return _inner.Headers; } set { _inner.Headers = value; } }
			public override string ContentType { get { return _inner.ContentType; } set { _inner.ContentType = value; } }
			public override long ContentLength { get { return _inner.ContentLength; } set { } }
			public override Uri RequestUri { get { return _inner.RequestUri; } }
			public override int Timeout { get { return _inner.Timeout; } set { _inner.Timeout = value; } }
			public override ICredentials Credentials { get { return _inner.Credentials; } set { _inner.Credentials = value; } }
			public override bool UseDefaultCredentials { get { return _inner.UseDefaultCredentials; } set { _inner.UseDefaultCredentials = value; } }
			public override bool PreAuthenticate { get { return _inner.PreAuthenticate; } set { _inner.PreAuthenticate = value; } }
			public override IWebProxy Proxy { get { return _inner.Proxy; } set { _inner.Proxy = value; } }
			public override string ConnectionGroupName { get { return _inner.ConnectionGroupName; } set { _inner.ConnectionGroupName = value; } }

			public override Stream GetRequestStream()
			{
				if (_stream == null)
					_stream = new EnvelopeStream(this);
				return _stream;
			}

			public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
			{
				TaskCompletionSource<Stream> result = new TaskCompletionSource<Stream>(state);
				result.SetResult(GetRequestStream());
				if (callback != null)
					callback(result.Task);
				return result.Task;
			}

			public override Stream EndGetRequestStream(IAsyncResult asyncResult)
			{
				return ((Task<Stream>)asyncResult).Result;
			}

			public override WebResponse GetResponse()
			{
				return _inner.GetResponse();
			}

			public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
			{
				return _inner.BeginGetResponse(callback, state);
			}

			public override WebResponse EndGetResponse(IAsyncResult asyncResult)
			{
				return _inner.EndGetResponse(asyncResult);
			}

			public override void Abort()
			{
				_inner.Abort();
			}

			internal void Send(byte[] message)
			{
				byte[] envelope = _owner.PrepareEnvelope(message, _inner.RequestUri);
				_inner.ContentLength = envelope.Length;
				using (Stream stream = _inner.GetRequestStream())
				{
					stream.Write(envelope, 0, envelope.Length);
				}
			}
		}

		/// <summary>
		/// Hands the whole message to the request when the framework closes the stream.
		/// </summary>
		private class EnvelopeStream : MemoryStream
		{
			private EnvelopeRequest _request;
			private bool _sent;

			public EnvelopeStream(EnvelopeRequest request)
			{
				_request = request;
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && !_sent)
				{
					_sent = true;
					_request.Send(ToArray());
				}
				base.Dispose(disposing);
			}
		}
	}
}
