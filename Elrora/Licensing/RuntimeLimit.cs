/*
 * Implements a license limit that passes only when the license context is in runtime usage mode,
 * so design-time use fails with a localized reason placed in License.InvalidReason. It stores
 * itself as a "Limit" element whose only data is a type attribute of "Runtime", and loading
 * accepts just that type value.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace Elrora.Licensing
{
    class RuntimeLimit : Limit
    {
        public override string Description
        {
            get
            {
                return Internal.StaticResourceProvider.CurrentProvider.GetString("MRTL_Description");
            }
        }

        public override string Name
        {
            get { return "Run-Time";}
        }

        public override bool Validate(LicenseContext context, Type type, object instance)
        {
            // Any usage mode other than Runtime, such as design time, falls through to the failure
            // path below.
            if (context.UsageMode == LicenseUsageMode.Runtime)
                return true;

            License.InvalidReason = Internal.StaticResourceProvider.CurrentProvider.GetString("E_RuntimeOnly");
            return false;
        }

        /// <summary>
        /// The limit carries no settings, so loading only confirms the type attribute; the
        /// comparison is case-sensitive, so "runtime" is rejected.
        /// </summary>
        public override bool LoadFromXml(XmlNode node)
        {
            // check to see if this is actually a run-time limit node...
            if (string.Compare(node.Attributes["type"].Value, "Runtime", false, CultureInfo.InvariantCulture) != 0)
                return false;

            return true;
        }

        public override XmlNode SaveToXml(XmlNode parent)
        {
            // The element and attribute come from the parent's owner document, which lets them be
            // appended to that parent.
            XmlNode childNode = parent.OwnerDocument.CreateElement("Limit");

            XmlAttribute typeAttribute = parent.OwnerDocument.CreateAttribute("type");
            typeAttribute.Value = "Runtime";
            childNode.Attributes.Append(typeAttribute);

            parent.AppendChild(childNode);
            return childNode;
        }
    }
}
