/*
 * Defines a license limit that imposes no runtime restriction, since Validate accepts every check.
 * The XML methods only read and write a Limit element whose type attribute marks it as
 * non-commercial: LoadFromXml reports whether a node belongs to this limit, and SaveToXml appends
 * a matching element under the given parent.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace Elrora.Licensing
{
	/// <summary>
	/// Limit that marks a license as non-commercial.
	/// </summary>
	internal class NonCommercialLimit : Limit
	{
		public NonCommercialLimit()
		{
		}

		public override string Description
		{
			get { return Internal.StaticResourceProvider.CurrentProvider.GetString("MNCL_Description"); }
		}

		public override string Name
		{
			get { return "Non-Commercial"; }
		}

		public override bool Validate(LicenseContext context, Type type, object instance)
		{
			return true;
		}

		public override bool LoadFromXml(XmlNode node)
		{
			// The comparison is case-sensitive, so a type value of "noncommercial" is rejected.
			if( string.Compare(node.Attributes["type"].Value, "NonCommercial", false, CultureInfo.InvariantCulture) != 0 )
				return false;

			return true;
		}

		public override XmlNode SaveToXml(XmlNode parent)
		{
			XmlNode limitNode = parent.OwnerDocument.CreateElement("Limit");
			XmlAttribute typeAttribute = parent.OwnerDocument.CreateAttribute("type");
			typeAttribute.Value = "NonCommercial";
			limitNode.Attributes.Append(typeAttribute);
			parent.AppendChild(limitNode);
			return limitNode;
		}
	}
}
