/*
 * Keeps named values in one XML state file shared by the whole process through static members.
 * Initialize must be called first to load the file. Each entry is an element named after the
 * value, under the "values" child of the root, with its text in a "value" attribute. WriteValue
 * and RemoveValue save the entire file immediately. All typed readers go through ReadNode, which
 * throws when the name is absent, and then pass a fallback to the matching XmlNodeBase getter.
 */
using System;
using System.Xml;
using Normero.Platform.Xml;

namespace Normero.Platform.IO
{
	public class LocalState
	{
		#region Constant Definitions
		private const string GROUP_ELEMENT = "values";
		private const string VALUE_ATTRIBUTE = "value";
		#endregion

		#region Fields List
		/// <summary>
		/// Static state: a later Initialize call replaces the file and document for all callers.
		/// </summary>
		private static string _stateFile;
		private static XmlDocument _stateDocument;
		#endregion

		#region Construction/Deconstruction
		private LocalState() {}
		
		static LocalState()
		{
		}
		#endregion
		
		#region Methods List
		public static void Initialize(string stateFile)
		{
			_stateFile = stateFile;
			_stateDocument = new XmlDocument();
			// No file is created here, so a missing state file makes XmlDocument.Load throw.
			_stateDocument.Load(_stateFile);
		}
		
		public static void RemoveValue(string name)
		{
			// The element indexer returns the first child with that name, or null when there is
			// none.
			XmlElement element = _stateDocument.DocumentElement[GROUP_ELEMENT][name];
			
			if (element != null)
			{
				_stateDocument.DocumentElement[GROUP_ELEMENT].RemoveChild(element);
				My.XmlSystem.Save(_stateDocument, _stateFile);
			}
		}	
		
		public static void WriteValue(string name, object value)
		{
			XmlElement element = _stateDocument.DocumentElement[GROUP_ELEMENT][name];

			if (element == null)
			{
				// The name becomes the element name, so it must be a valid XML name or
				// CreateElement throws.
				element = _stateDocument.CreateElement(name);
				XmlAttribute attrib = _stateDocument.CreateAttribute(VALUE_ATTRIBUTE);
				element.Attributes.Append(attrib);		
				_stateDocument.DocumentElement[GROUP_ELEMENT].AppendChild(element);
			}
			// Value must not be null, since ToString is called on it; the attribute always exists
			// here because it is created along with a new element.
			element.Attributes[VALUE_ATTRIBUTE].Value = value.ToString();
			My.XmlSystem.Save(_stateDocument, _stateFile);
		}
		
		public static bool Exists(string name)
		{
			XmlElement element = _stateDocument.DocumentElement[GROUP_ELEMENT][name];
			return !(element == null);
		}
		
		public static XmlNodeBase ReadNode(string name)
		{
			XmlElement element = _stateDocument.DocumentElement[GROUP_ELEMENT][name];
			
			if (element != null)
				return new XmlNodeBase(element);
			
			// Missing entries raise ArgumentException naming the parameter, rather than returning
			// a default.
			string message = string.Format("Local state for entry '{0}' does not exist.", name);
			throw new ArgumentException(message, "name");
		}
		
		/// <summary>
		/// Typed readers pass fallbacks of an empty string, zero, false, '\0', DateTime.MinValue,
		/// Guid.Empty or an empty Version to the getter.
		/// </summary>
		public static string ReadString(string name)
		{
			return ReadNode(name).GetString(VALUE_ATTRIBUTE, string.Empty);
		}
		
		public static Version ReadVersion(string name)
		{
			return ReadNode(name).GetVersion(VALUE_ATTRIBUTE, new Version());
		}
		
		public static object ReadObject(string name)
		{
			return ReadNode(name).GetObject(VALUE_ATTRIBUTE);
		}
		
		public static Uri ReadUri(string name)
		{
			return ReadNode(name).GetUri(VALUE_ATTRIBUTE);
		}
		
		public static long ReadInt64(string name)
		{
			return ReadNode(name).GetInt64(VALUE_ATTRIBUTE, 0);
		}
		
		public static int ReadInt32(string name)
		{
			return ReadNode(name).GetInt32(VALUE_ATTRIBUTE, 0);
		}
		
		public static short ReadInt16(string name)
		{
			return ReadNode(name).GetInt16(VALUE_ATTRIBUTE, 0);
		}
		
		public static double ReadDouble(string name)
		{
			return ReadNode(name).GetDouble(VALUE_ATTRIBUTE, 0);
		}

		public static float ReadSingle(string name)
		{
			return ReadNode(name).GetSingle(VALUE_ATTRIBUTE, 0);
		}

		public static bool ReadBoolean(string name)
		{
			return ReadNode(name).GetBoolean(VALUE_ATTRIBUTE, false);
		}

		public static byte ReadByte(string name)
		{
			return ReadNode(name).GetByte(VALUE_ATTRIBUTE, 0);
		}

		public static char ReadChar(string name)
		{
			return ReadNode(name).GetChar(VALUE_ATTRIBUTE, '\0');
		}
		
		public static DateTime ReadDateTime(string name)
		{
			return ReadNode(name).GetDateTime(VALUE_ATTRIBUTE, DateTime.MinValue);
		}

		public static decimal ReadDecimal(string name)
		{
			return ReadNode(name).GetDecimal(VALUE_ATTRIBUTE, 0);
		}

		public static float ReadFloat(string name)
		{
			return ReadNode(name).GetFloat(VALUE_ATTRIBUTE, 0);
		}

		public static Guid ReadGuid(string name)
		{
			return ReadNode(name).GetGuid(VALUE_ATTRIBUTE, Guid.Empty);
		}

		public static Type ReadType(string name)
		{
			return ReadNode(name).GetType(VALUE_ATTRIBUTE);
		}

		/// <summary>
		/// The throwError flag is forwarded to XmlNodeBase.GetType unchanged.
		/// </summary>
		public static Type ReadType(string name, bool throwError)
		{
			return ReadNode(name).GetType(VALUE_ATTRIBUTE, throwError);
		}
		#endregion
	}
}
