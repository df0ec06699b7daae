/*
 * Provides a license limit that passes only while a component is used in a designer, along with
 * its XML form. SaveToXml writes a Limit element with type Designtime, which LoadFromXml accepts
 * back.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

using Internal;

using Elrora.Configuration;

namespace Elrora.Licensing {
    internal class DesigntimeLimit : Limit {
        public override string Description {
            get {
                return
                    StaticResourceProvider.CurrentProvider.GetString("MDTL_Description");
            }
        }

        public override string Name {
            get { return "Design-Time";}
        }

        public override Boolean Validate(LicenseContext context, Type type, object instance) {
            // Any other usage mode fails, recording the resource text as the reason before
            // returning false.
            if(context.UsageMode == LicenseUsageMode.Designtime) {
                return true;
            }
            License.InvalidReason = StaticResourceProvider.CurrentProvider.GetString
                (
                    "E_DesigntimeOnly"); 
            return false;
        }

        public override Boolean LoadFromXml(XmlNode node) {
            // The comparison is case-sensitive under the invariant culture, so "designtime" is
            // rejected.
            if(String.Compare(node.Attributes["type"].Value, "Designtime", false, CultureInfo.InvariantCulture) != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new element is appended to parent as well as returned.
        /// </summary>
        public override XmlNode SaveToXml(XmlNode parent) {
            XmlNode limitNode = parent.OwnerDocument.CreateElement("Limit");
            XmlAttribute typeAttribute = parent.OwnerDocument.CreateAttribute("type");
            typeAttribute.Value = "Designtime";
            limitNode.Attributes.Append(typeAttribute);
            parent.AppendChild(limitNode);
            return limitNode;
        }
    }
}
