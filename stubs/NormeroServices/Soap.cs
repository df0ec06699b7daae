// Stand-in for the maker's web services (part of stubs/NormeroServices): SOAP 1.1, document/literal as the
// program's proxies send it. A call's parameters are the children of its "request" element (or of the
// operation element for a proxy that sends them one by one); the answer is
// <{Op}Response xmlns=ns><{Op}Result>...</{Op}Result></{Op}Response>.
#if NORMERO_SERVICES
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NormeroServices
{
	public static class SoapNames
	{
		public static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
		public static readonly XNamespace Security = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public static readonly XNamespace Trust = "http://schemas.xmlsoap.org/ws/2005/02/trust";
		public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
		public static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";
	}

	/// <summary>
	/// A fault the service answers with (HTTP 500): the code's namespace is given a prefix in the fault.
	/// </summary>
	public sealed class SoapFault : Exception
	{
		public readonly XName Code;

		public SoapFault(XName code, string message)
			: base(message)
		{
			Code = code;
		}

		public static SoapFault Client(string message)
		{
			return new SoapFault(SoapNames.Envelope + "Client", message);
		}

		/// <summary>
		/// The fault of WS-Trust that the program's security agent tells apart from the others.
		/// </summary>
		public static SoapFault FailedAuthentication()
		{
			return new SoapFault(SoapNames.Trust + "FailedAuthentication", "The security token could not be authenticated or authorized.");
		}
	}

	public sealed class SoapCall
	{
		public HttpRequest Http;
		public string Action;
		public XNamespace Namespace;
		public string Operation;
		public XElement Body;
		public XElement Parameters;

		/// <summary>
		/// From the WS-Security UsernameToken of the header; null without one.
		/// </summary>
		public string UserName;
		public string Password;

		public static SoapCall Parse(HttpRequest http)
		{
			XDocument document;
			try
			{
				document = XDocument.Load(new MemoryStream(http.Body));
			}
			catch (XmlException e)
			{
				throw SoapFault.Client("The message is not XML: " + e.Message);
			}
			XElement envelope = document.Root;
			if (envelope == null || envelope.Name != SoapNames.Envelope + "Envelope")
				throw SoapFault.Client("The message is not a SOAP 1.1 envelope.");
			XElement body = envelope.Element(SoapNames.Envelope + "Body");
			XElement operation = body == null ? null : body.Elements().FirstOrDefault();
			if (operation == null)
				throw SoapFault.Client("The message has no body.");

			SoapCall call = new SoapCall();
			call.Http = http;
			call.Body = operation;
			call.Namespace = operation.Name.Namespace;
			call.Operation = operation.Name.LocalName;
			call.Parameters = operation.Element(call.Namespace + "request") ?? operation;
			string action = http.Header("SOAPAction");
			call.Action = string.IsNullOrEmpty(action) || action == "\"\""
				? call.Namespace.NamespaceName.TrimEnd('/') + "/" + call.Operation
				: action.Trim('"');

			XElement header = envelope.Element(SoapNames.Envelope + "Header");
			XElement token = header == null ? null : header.Descendants(SoapNames.Security + "UsernameToken").FirstOrDefault();
			if (token != null)
			{
				call.UserName = (string)token.Element(SoapNames.Security + "Username");
				call.Password = (string)token.Element(SoapNames.Security + "Password");
			}
			return call;
		}

		#region Parameters

		public XElement Arg(string name)
		{
			return Parameters.Elements().FirstOrDefault(e => e.Name.LocalName == name);
		}

		public string Text(string name)
		{
			XElement e = Arg(name);
			return e == null || IsNil(e) ? null : e.Value;
		}

		public int Int(string name)
		{
			string s = Text(name);
			return string.IsNullOrEmpty(s) ? 0 : XmlConvert.ToInt32(s);
		}

		public long Long(string name)
		{
			string s = Text(name);
			return string.IsNullOrEmpty(s) ? 0 : XmlConvert.ToInt64(s);
		}

		public bool Bool(string name)
		{
			string s = Text(name);
			return !string.IsNullOrEmpty(s) && XmlConvert.ToBoolean(s);
		}

		public decimal Decimal(string name)
		{
			string s = Text(name);
			return string.IsNullOrEmpty(s) ? 0m : XmlConvert.ToDecimal(s);
		}

		public byte[] Bytes(string name)
		{
			string s = Text(name);
			return s == null ? null : Convert.FromBase64String(s);
		}

		/// <summary>
		/// The items of an array parameter (&lt;AlbumIds&gt;&lt;int&gt;1&lt;/int&gt;...&lt;/AlbumIds&gt;).
		/// </summary>
		public string[] Items(string name)
		{
			XElement e = Arg(name);
			if (e == null)
				return new string[0];
			return e.Elements().Select(i => IsNil(i) ? null : i.Value).ToArray();
		}

		public int[] Ints(string name)
		{
			return Items(name).Select(s => XmlConvert.ToInt32(s)).ToArray();
		}

		private static bool IsNil(XElement e)
		{
			return (string)e.Attribute(SoapNames.Xsi + "nil") == "true";
		}

		#endregion

		#region Answers

		/// <summary>
		/// An element of the service's namespace; null content, as null values, leaves it out.
		/// </summary>
		public XElement E(string name, params object[] content)
		{
			return new XElement(Namespace + name, content.Select(Value).ToArray());
		}

		/// <summary>
		/// The element, or null (left out of the answer) when the value is null.
		/// </summary>
		public XElement Optional(string name, object value)
		{
			return value == null ? null : E(name, value);
		}

		public XElement Array(string name, string itemName, IEnumerable items)
		{
			XElement array = E(name);
			foreach (object item in items)
				array.Add(item is XElement ? item : E(itemName, item));
			return array;
		}

		public XElement Result(params object[] content)
		{
			return E(Operation + "Response", E(Operation + "Result", content));
		}

		/// <summary>
		/// The answer of a method that returns nothing.
		/// </summary>
		public XElement Void()
		{
			return E(Operation + "Response");
		}

		private static object Value(object value)
		{
			if (value is byte[])
				return Convert.ToBase64String((byte[])value);
			if (value is DateTime)
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			if (value is Enum)
				return value.ToString();
			return value;
		}

		#endregion

		#region Envelopes

		public static byte[] Envelope(XElement content)
		{
			XElement envelope = new XElement(SoapNames.Envelope + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soap", SoapNames.Envelope),
				new XAttribute(XNamespace.Xmlns + "xsi", SoapNames.Xsi),
				new XAttribute(XNamespace.Xmlns + "xsd", SoapNames.Xsd),
				new XElement(SoapNames.Envelope + "Body", content));
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				new XDocument(envelope).Save(writer);
			}
			return stream.ToArray();
		}

		public static byte[] Fault(SoapFault fault)
		{
			XElement code = new XElement("faultcode");
			if (fault.Code.Namespace == SoapNames.Envelope)
				code.Value = "soap:" + fault.Code.LocalName;
			else
			{
				code.Add(new XAttribute(XNamespace.Xmlns + "q0", fault.Code.NamespaceName));
				code.Value = "q0:" + fault.Code.LocalName;
			}
			return Envelope(new XElement(SoapNames.Envelope + "Fault", code, new XElement("faultstring", fault.Message)));
		}

		#endregion
	}
}
#endif
