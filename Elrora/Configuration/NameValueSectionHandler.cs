/*
 * Builds a read-only name/value collection from a configuration section's child elements, layered
 * over the parent section's collection when there is one. Create copies the parent's entries into
 * a fresh collection, applies the add, remove and clear elements in document order, then locks the
 * result before returning it.
 */
#region

using System.Collections.Specialized;
using System.Configuration;
using System.Xml;

using Internal;
using Elrora.Licensing;

#endregion

namespace Elrora.Configuration {
    /// <summary>
    /// Configuration section handler for name/value collections.
    /// </summary>
    public class NameValueSectionHandler : IConfigurationSectionHandler {
        /// <summary>
        /// NameValueSectionHandler constructor
        /// </summary>
        public NameValueSectionHandler() {
        }

        /// <summary>
        /// Exists to reach the protected IsReadOnly setter, which Create needs in order to lock its
        /// result once it is filled.
        /// </summary>
        private class ReadOnlyNameValueCollection : NameValueCollection {
            public ReadOnlyNameValueCollection() : base() {
            }

            /// <summary>
            /// The copy is a new, writable collection, so a child section's edits leave the
            /// parent's collection unchanged.
            /// </summary>
            public ReadOnlyNameValueCollection(ReadOnlyNameValueCollection
                                                   collection) :
                                                               base
                                                                   (collection) {
            }

            /// <summary>
            /// Afterwards Add, Remove and Clear throw NotSupportedException, so this must be the
            /// last step.
            /// </summary>
            public void SetReadOnly() {
                IsReadOnly = true;
            }
        }

        /// <summary>
        /// Creates a new read-only collection from a configuration section.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="configContext">Configuration object.</param>
        /// <param name="section">Section XML node.</param>
        /// <returns>The created section handler object. </returns>
        public object Create(object parent, object configContext, XmlNode section) {
            ReadOnlyNameValueCollection result;
            // A parent of any other type, including null, is ignored and the result starts empty.
            if(parent is ReadOnlyNameValueCollection) {
                result = new ReadOnlyNameValueCollection(parent as ReadOnlyNameValueCollection);
            }
            else {
                result = new ReadOnlyNameValueCollection();
            }
            // Node names that match no case, such as comments, whitespace or unknown tags, are
            // skipped. Example: a parent holding a=1 with children remove a, then add b=2, yields
            // only b=2.
            foreach(XmlNode child in section.ChildNodes) {
                switch(child.Name) {
                    case "add":
                        if(child.Attributes["key"] == null) {
                            throw new
                                ConfigurationException
                                (StaticResourceProvider.CurrentProvider.
                                    GetString("E_CONFIG_MissingKeyAttribute"),
                                 child);
                        }
                        if(child.Attributes["value"] == null) {
                            throw new
                                ConfigurationException
                                (StaticResourceProvider.CurrentProvider.
                                    GetString("E_CONFIG_MissingKeyAttribute"),
                                 child);
                        }
                        // A repeated key keeps its earlier values, so adding x with 1 and then
                        // with 2 reads back as "1,2".
                        result.Add(child.Attributes["key"].InnerText,
                                   child.Attributes["value"].InnerText);
                        break;
                    case "remove":
                        if(child.Attributes["key"] == null) {
                            throw new
                                ConfigurationException
                                (StaticResourceProvider.CurrentProvider.
                                    GetString("E_CONFIG_MissingKeyAttribute"),
                                 child);
                        }
                        result.Remove(child.Attributes["key"].InnerText);
                        break;
                    case "clear":
                        result.Clear();
                        break;
                }
            }
            result.SetReadOnly();
            return result;
        }
    }
}
