using System;
using System.Xml;

namespace Normero.Platform.Xml
{
	/// <summary>
	/// Wraps an XML element and reads its attributes as typed values. A Get method with a default
	/// returns the default when the attribute is missing or its text does not convert; values are
	/// read in the current culture, as ToString writes them.
	/// </summary>
	public class XmlNodeBase
	{
		private XmlElement _element;

		/// <summary>
		/// Initializes a new instance of XmlNodeBase.
		/// </summary>
		/// <param name="element">The XML element to wrap.</param>
		public XmlNodeBase(XmlElement element)
		{
			_element = element;
		}

		/// <summary>
		/// Gets the wrapped element.
		/// </summary>
		public XmlElement XmlElement
		{
			get { return _element; }
		}

		/// <summary>
		/// Gets the name of the wrapped element.
		/// </summary>
		public string ElementName
		{
			get { return _element.Name; }
		}

		public bool HasAttribute(string name)
		{
			return _element.HasAttribute(name);
		}

		/// <summary>
		/// Returns the attribute, or null when the element has none of that name.
		/// </summary>
		public XmlAttribute GetAttribute(string name)
		{
			return _element.Attributes[name];
		}

		public XmlAttribute AddAttribute(string name, string value)
		{
			XmlAttribute attribute = _element.OwnerDocument.CreateAttribute(name);
			attribute.Value = value;
			_element.Attributes.Append(attribute);
			return attribute;
		}

		/// <summary>
		/// Appends a new, empty child element of the given name.
		/// </summary>
		protected XmlElement AddChildElement(string name)
		{
			XmlElement child = _element.OwnerDocument.CreateElement(name);
			_element.AppendChild(child);
			return child;
		}

		/// <summary>
		/// Returns the attribute's text, or null when it is missing.
		/// </summary>
		private string GetValue(string name)
		{
			XmlAttribute attribute = GetAttribute(name);
			return (attribute != null) ? attribute.Value : null;
		}

		public string GetString(string name, string defaultValue)
		{
			string value = GetValue(name);
			return (value != null) ? value : defaultValue;
		}

		public object GetObject(string name)
		{
			return GetValue(name);
		}

		/// <summary>
		/// Returns the type the attribute names, or null when there is no such attribute; a name that
		/// does not resolve throws.
		/// </summary>
		public Type GetType(string name)
		{
			return GetType(name, true);
		}

		public Type GetType(string name, bool throwError)
		{
			string value = GetValue(name);
			if (value == null)
				return null;
			return Type.GetType(value, throwError);
		}

		/// <summary>
		/// Returns the attribute as a URI, or null when it is missing.
		/// </summary>
		public Uri GetUri(string name)
		{
			string value = GetValue(name);
			if (value == null)
				return null;
			return new Uri(value);
		}

		public Version GetVersion(string name, Version defaultValue)
		{
			return (Version)Get(name, defaultValue, delegate(string s) { return new Version(s); });
		}

		public Guid GetGuid(string name, Guid defaultValue)
		{
			return (Guid)Get(name, defaultValue, delegate(string s) { return new Guid(s); });
		}

		public long GetInt64(string name, long defaultValue)
		{
			return (long)Get(name, defaultValue, delegate(string s) { return Convert.ToInt64(s); });
		}

		public int GetInt32(string name, int defaultValue)
		{
			return (int)Get(name, defaultValue, delegate(string s) { return Convert.ToInt32(s); });
		}

		public short GetInt16(string name, short defaultValue)
		{
			return (short)Get(name, defaultValue, delegate(string s) { return Convert.ToInt16(s); });
		}

		public double GetDouble(string name, double defaultValue)
		{
			return (double)Get(name, defaultValue, delegate(string s) { return Convert.ToDouble(s); });
		}

		public float GetSingle(string name, float defaultValue)
		{
			return (float)Get(name, defaultValue, delegate(string s) { return Convert.ToSingle(s); });
		}

		public float GetFloat(string name, float defaultValue)
		{
			return GetSingle(name, defaultValue);
		}

		public bool GetBoolean(string name, bool defaultValue)
		{
			return (bool)Get(name, defaultValue, delegate(string s) { return Convert.ToBoolean(s); });
		}

		public byte GetByte(string name, byte defaultValue)
		{
			return (byte)Get(name, defaultValue, delegate(string s) { return Convert.ToByte(s); });
		}

		public char GetChar(string name, char defaultValue)
		{
			return (char)Get(name, defaultValue, delegate(string s) { return Convert.ToChar(s); });
		}

		public DateTime GetDateTime(string name, DateTime defaultValue)
		{
			return (DateTime)Get(name, defaultValue, delegate(string s) { return Convert.ToDateTime(s); });
		}

		public decimal GetDecimal(string name, decimal defaultValue)
		{
			return (decimal)Get(name, defaultValue, delegate(string s) { return Convert.ToDecimal(s); });
		}

		private delegate object Converter(string value);

		private object Get(string name, object defaultValue, Converter convert)
		{
			string value = GetValue(name);
			if (value == null)
				return defaultValue;
			try
			{
				return convert(value);
			}
			catch (FormatException)
			{
				return defaultValue;
			}
			catch (OverflowException)
			{
				return defaultValue;
			}
			catch (ArgumentException)
			{
				return defaultValue;
			}
		}
	}
}
