/*
 * Keeps license limits in an ordered collection and lets a composite limit own a nested collection
 * of them. LimitCollection checks its limits in a fixed priority: plain limits first, then remote
 * ones, then GUI ones. It stops at the first limit that fails. It also writes its limits to XML
 * and reads them back, taking each Limit element's type from a netType attribute when one is
 * present and otherwise from its type attribute. ContainerLimit keeps its own LimitCollection,
 * reports itself GUI, remote or time-sensitive when any child is, and saves and loads its children
 * as nested Limit elements under its own node.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Management;
using Normero.PhotoFinale.Utility;

namespace Elrora.Licensing
{
    /// <summary>
    /// Ordered list of Limit objects tied to one license. The license and the count are
    /// NonSerialized, so after deserialization License is null until it is set again.
    /// </summary>
    [Serializable]
    internal class LimitCollection : TransientReadOnlyCollection
    {
        [NonSerialized]
        private ExtendedLicense _license;

        [NonSerialized]
        internal int _refCount;

        /// <summary>
        /// Limits added later that have no license of their own take this one.
        /// </summary>
        public LimitCollection(ExtendedLicense license)
        {
            _license = license;
        }

        /// <summary>
        /// Leaves License null, so limits added before it is set keep a null license.
        /// </summary>
        public LimitCollection()
        {
        }

        public ExtendedLicense License
        {
            get { return _license; }
            set { _license = value; }
        }

        /// <summary>
        /// Uses "as", so an item that is not a Limit reads back as null instead of throwing.
        /// </summary>
        public Limit this[int index]
        {
            get { return List[index] as Limit; }
            set { List[index] = value; }
        }

        /// <summary>
        /// The license is only filled in when missing; a limit already bound to a license keeps it.
        /// </summary>
        public void Add(Limit limit)
        {
            List.Add(limit);
            if (limit.License == null)
            {
                limit.License = License;
            }
        }

        /// <summary>
        /// Same license rule as Add, but at a chosen position.
        /// </summary>
        public void Insert(int index, Limit limit)
        {
            List.Insert(index, limit);
            if (limit.License == null)
            {
                limit.License = License;
            }
        }

        public void Remove(Limit limit)
        {
            List.Remove(limit);
        }

        public void CopyTo(Limit[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(Limit limit)
        {
            return List.IndexOf(limit);
        }

        public bool Contains(Limit limit)
        {
            return List.Contains(limit);
        }

        /// <summary>
        /// Walks the limits in priority order and returns false at the first failure, so later
        /// limits are not checked. With includeRemote false, the prioritized list still holds
        /// limits that are both GUI and remote, and the IsRemote test skips them. An empty
        /// collection validates as true.
        /// </summary>
        public virtual bool Validate(LicenseContext context, Type type, object instance, bool includeRemote)
        {
            foreach (Limit limit in GetPrioritizedOrder(includeRemote))
            {
                if (includeRemote || !limit.IsRemote)
                {
                    if (!limit.Validate(context, type, instance))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a new collection in three bands: limits that are neither GUI nor remote in their
        /// stored order, then remote limits (only when includeRemote is true), then GUI limits. A
        /// limit that is both GUI and remote lands in the GUI band either way. For example, [A gui,
        /// B remote, C plain] gives [C, B, A] with includeRemote true and [C, A] with it false. As
        /// a side effect, limits with no license get this collection's license.
        /// </summary>
        public LimitCollection GetPrioritizedOrder(bool includeRemote)
        {
            LimitCollection list = new LimitCollection(_license);
            ArrayList guis = new ArrayList();
            ArrayList remotes = new ArrayList();

            foreach (Limit limit in this)
            {
                if (limit.License == null)
                {
                    limit.License = _license;
                }
                if (limit.IsGui)
                {
                    guis.Add(limit);
                }
                else if (limit.IsRemote)
                {
                    if (includeRemote)
                    {
                        remotes.Add(limit);
                    }
                }
                else
                {
                    list.Add(limit);
                }
            }

            foreach (Limit limit in remotes)
            {
                list.Add(limit);
            }

            foreach (Limit limit in guis)
            {
                list.Add(limit);
            }

            return list;
        }

        /// <summary>
        /// Writes one Limits element that holds each limit's own element and appends it to parent.
        /// A limit whose type lives in a different assembly from Limit gets a netType attribute, so
        /// LoadFromXml can find its type by name.
        /// </summary>
        public XmlNode SaveToXml(XmlNode parent)
        {
            XmlNode limitsNode = parent.OwnerDocument.CreateElement("Limits");

            foreach (Limit limit in this)
            {
                XmlNode limitNode = limit.SaveToXml(limitsNode);
                if (limit.GetType().Assembly.FullName != typeof(Limit).Assembly.FullName)
                {
                    XmlAttribute netTypeAttr = parent.OwnerDocument.CreateAttribute("netType");
                    netTypeAttr.Value = limit.QualifiedTypeName;
                    limitNode.Attributes.Append(netTypeAttr);
                }
            }

            parent.AppendChild(limitsNode);

            return limitsNode;
        }

        /// <summary>
        /// A null node counts as success with nothing loaded. For each Limit child, netType wins
        /// over type. An unknown name or a failed child load returns false and leaves already-added
        /// limits in place. A child with neither attribute throws NullReferenceException.
        /// </summary>
        public bool LoadFromXml(XmlNode node)
        {
            if (node == null)
                return true;

            foreach (XmlNode limitNode in node.SelectNodes("Limit"))
            {
                string limitName = null;
                Limit limit = null;

                if (limitNode.Attributes["netType"] == null)
                {
                    limitName = limitNode.Attributes["type"].Value;
                }
                else
                {
                    limitName = limitNode.Attributes["netType"].Value;
                }

                limit = Limit.GetLimitFromName(limitName);
                if (limit != null)
                {
                    // Set before the limit loads its own data; Add then leaves it alone because it
                    // is no longer null.
                    limit.License = License;
                }
                if (limit == null || !limit.LoadFromXml(limitNode))
                {
                    return false;
                }
                Add(limit);
            }

            return true;
        }

        /// <summary>
        /// The throwaway root gives SaveToXml an owner document and a parent; InnerXml then yields
        /// just the Limits element.
        /// </summary>
        public string ToXmlString()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Dummy"));
            SaveToXml(doc.DocumentElement);
            return doc.DocumentElement.InnerXml;
        }

        /// <summary>
        /// The root of xml is read as the Limits element, and its limits are appended to the
        /// existing items rather than replacing them. Throws ExtendedLicenseException on any load
        /// failure, and XmlException from LoadXml on malformed text.
        /// </summary>
        public void FromXmlString(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            if (!LoadFromXml(doc.DocumentElement))
            {
                throw new ExtendedLicenseException("E_InvalidXmlForLimits");
            }
        }

        /// <summary>
        /// Notifies each limit in stored order, not in prioritized order.
        /// </summary>
        public void Granted(LicenseContext context, Type type, object instance)
        {
            foreach (Limit limit in this)
            {
                limit.Granted(context, type, instance);
            }
        }
    }

    /// <summary>
    /// A limit that owns child limits; its GUI, remote and time-sensitive flags are true when any
    /// child's is.
    /// </summary>
    [Serializable]
    internal abstract class ContainerLimit : Limit
    {
        private LimitCollection _limits;

        protected ContainerLimit()
            : base()
        {
            // Nothing to do.
        }

        /// <summary>
        /// Disposes each child only on an explicit Dispose, not from a finalizer, and then runs the
        /// base cleanup. Reading Limits here may create an empty collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Limit limit in Limits)
                {
                    limit.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created lazily with the container's license on first access. Once that license is
        /// read-only, the collection is made read-only too; this is checked on every access. A
        /// collection created while License was null keeps a null license for later adds.
        /// </summary>
        [Browsable(false)]
        public LimitCollection Limits
        {
            get
            {
                if (_limits == null)
                {
                    _limits = new LimitCollection(License);
                }
                if (License != null && License.IsReadOnly && !_limits.IsReadOnly)
                {
                    _limits.SetReadOnly();
                }
                return _limits;
            }
        }

        /// <summary>
        /// True when any child is GUI; an empty container is not.
        /// </summary>
        public override bool IsGui
        {
            get
            {
                foreach (Limit limit in Limits)
                {
                    if (limit.IsGui)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when any child is remote, which puts the container in the remote band of
        /// GetPrioritizedOrder unless it is also GUI.
        /// </summary>
        public override bool IsRemote
        {
            get
            {
                foreach (Limit limit in Limits)
                {
                    if (limit.IsRemote)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when any child is time-sensitive; an empty container is not.
        /// </summary>
        public override bool IsTimeSensitive
        {
            get
            {
                foreach (Limit limit in Limits)
                {
                    if (limit.IsTimeSensitive)
                        return true;
                }
                return false;
            }
        }

        public override bool LoadFromXml(XmlNode node)
        {
            return LoadFromXml(node, Name);
        }

        /// <summary>
        /// Reads the container's own data through BaseLoadFromXml first, then each nested Limit
        /// child in the same way as LimitCollection.LoadFromXml. Returns false at the first unknown
        /// or failing child, leaving earlier children added.
        /// </summary>
        protected bool LoadFromXml(XmlNode node, string limitName)
        {
            if (!BaseLoadFromXml(node, limitName))
            {
                return false;
            }

            foreach (XmlNode limitNode in node.SelectNodes("Limit"))
            {
                string limitName2 = null;
                Limit limit = null;

                if (limitNode.Attributes["netType"] == null)
                {
                    limitName2 = limitNode.Attributes["type"].Value;
                }
                else
                {
                    limitName2 = limitNode.Attributes["netType"].Value;
                }

                limit = Limit.GetLimitFromName(limitName2);
                if (limit != null)
                {
                    limit.License = License;
                }
                if (limit == null || !limit.LoadFromXml(limitNode))
                {
                    return false;
                }
                Limits.Add(limit);
            }

            return true;
        }

        public override XmlNode SaveToXml(XmlNode parent)
        {
            return SaveToXml(parent, Name);
        }

        /// <summary>
        /// Writes the container's node and then each child under it. Here netType is built from the
        /// type's full name and its assembly's short name, for example "Ns.MyLimit, MyAssembly".
        /// </summary>
        protected XmlNode SaveToXml(XmlNode parent, string limitName)
        {
            XmlNode limitNode = BaseSaveToXml(parent, limitName);

            foreach (Limit limit in Limits)
            {
                XmlNode childNode = limit.SaveToXml(limitNode);
                if (limit.GetType().Assembly.FullName != typeof(Limit).Assembly.FullName)
                {
                    XmlAttribute netTypeAttr = parent.OwnerDocument.CreateAttribute("netType");
                    netTypeAttr.Value = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", limit.GetType().FullName, limit.GetType().Assembly.GetName().Name);
                    childNode.Attributes.Append(netTypeAttr);
                }
            }

            return limitNode;
        }
    }
}
