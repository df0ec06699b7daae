using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace Elrora.Licensing
{
	/// <summary>
	/// One test a licence must pass (run-time only, design-time only, one of several, ...). A limit
	/// belongs to a licence and is saved in the licence XML as a Limit element whose type attribute
	/// names it ("Runtime" for RuntimeLimit); limits from other assemblies also carry their .NET
	/// type name (netType).
	/// </summary>
	[Serializable]
	internal abstract class Limit : IDisposable
	{
		[NonSerialized]
		private ExtendedLicense _license;

		protected Limit()
		{
		}

		/// <summary>
		/// The licence this limit belongs to; limits record why they fail on it (InvalidReason).
		/// </summary>
		[Browsable(false)]
		public ExtendedLicense License
		{
			get { return _license; }
			set { _license = value; }
		}

		/// <summary>
		/// Gets a string that describes what test this limit performs.
		/// </summary>
		public abstract string Description
		{
			get;
		}

		/// <summary>
		/// Gets the name of this limit.
		/// </summary>
		public abstract string Name
		{
			get;
		}

		/// <summary>
		/// True for a limit that asks the user something (a form); those are checked last.
		/// </summary>
		public virtual bool IsGui
		{
			get { return false; }
		}

		/// <summary>
		/// True for a limit that asks a server; those are checked after the local ones.
		/// </summary>
		public virtual bool IsRemote
		{
			get { return false; }
		}

		/// <summary>
		/// True for a limit whose result depends on the time it is checked.
		/// </summary>
		public virtual bool IsTimeSensitive
		{
			get { return false; }
		}

		/// <summary>
		/// The type's full name with its assembly's name, as Type.GetType reads it.
		/// </summary>
		public string QualifiedTypeName
		{
			get { return string.Format(CultureInfo.InvariantCulture, "{0}, {1}", GetType().FullName, GetType().Assembly.GetName().Name); }
		}

		/// <summary>
		/// Validates this limit for the type and instance within the context; a failing limit
		/// records the reason on License.InvalidReason.
		/// </summary>
		public abstract bool Validate(LicenseContext context, Type type, object instance);

		/// <summary>
		/// Called after the owning licence validated. Nothing to do for most limits.
		/// </summary>
		public virtual void Granted(LicenseContext context, Type type, object instance)
		{
		}

		/// <summary>
		/// Gets a string that describes the ways in which this limit is being violated.
		/// </summary>
		public virtual string GetDetailsDescription()
		{
			return string.Empty;
		}

		public abstract bool LoadFromXml(XmlNode node);

		public abstract XmlNode SaveToXml(XmlNode parent);

		/// <summary>
		/// Accepts only a Limit node whose type attribute is the given name (case-sensitive).
		/// </summary>
		protected bool BaseLoadFromXml(XmlNode node, string limitName)
		{
			XmlAttribute typeAttribute = node.Attributes["type"];
			if (typeAttribute == null)
			{
				return false;
			}
			return string.Compare(typeAttribute.Value, limitName, false, CultureInfo.InvariantCulture) == 0;
		}

		/// <summary>
		/// Appends a Limit element with the given type name to the parent and returns it.
		/// </summary>
		protected XmlNode BaseSaveToXml(XmlNode parent, string limitName)
		{
			XmlNode limitNode = parent.OwnerDocument.CreateElement("Limit");
			XmlAttribute typeAttribute = parent.OwnerDocument.CreateAttribute("type");
			typeAttribute.Value = limitName;
			limitNode.Attributes.Append(typeAttribute);
			parent.AppendChild(limitNode);
			return limitNode;
		}

		/// <summary>
		/// Makes a limit from its name in the licence XML: a built-in name ("Runtime", "Or") is
		/// the limit class of this namespace named NameLimit; a name with a comma is a .NET type
		/// name. Returns null when no limit type has that name.
		/// </summary>
		public static Limit GetLimitFromName(string name)
		{
			if (name == null || name.Length == 0)
			{
				return null;
			}

			Type type;
			if (name.IndexOf(',') >= 0)
			{
				type = Type.GetType(name, false);
			}
			else
			{
				type = typeof(Limit).Assembly.GetType(typeof(Limit).Namespace + "." + name + "Limit", false);
			}

			if (type == null || type.IsAbstract || !typeof(Limit).IsAssignableFrom(type))
			{
				return null;
			}
			return (Limit)Activator.CreateInstance(type, true);
		}

		/// <summary>
		/// An IPv4 address as one number, first byte highest, so that addresses compare in order
		/// (10.0.0.2 is above 10.0.0.1). Other address families are refused.
		/// </summary>
		public static long ParseIPAddress(IPAddress address)
		{
			if (address.AddressFamily != AddressFamily.InterNetwork)
			{
				throw new ArgumentException(address.ToString(), "address");
			}
			byte[] bytes = address.GetAddressBytes();
			long value = 0;
			for (int i = 0; i < bytes.Length; i++)
			{
				value = (value << 8) | bytes[i];
			}
			return value;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
