using System;

namespace Internal {
    /// <summary>
    /// Attribute that specifies static resources.
    /// </summary>
    /// <remarks>
    ///  This attribute is required so that the ResourceGenerator
    /// tool can find the static resources file in the code.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
    internal sealed class StaticResourcesAttribute : Attribute {
        /// <summary>
        /// The only constructor takes no arguments, so all three values are set through the named
        /// properties in the attribute usage. Any property left unset reads back as null, or false
        /// for Inherit. AllowMultiple is false, so an assembly carries at most one of these.
        /// </summary>
        string _resourceName;
        string _baseResourceName;
        bool _inherit;

        /// <summary>
        /// Creates a new instance of the StaticResourcesAttribute class.
        /// </summary>
        public StaticResourcesAttribute() {
        }

        /// <summary>
        /// Indicates the name of the ClassName.Resources file.
        /// </summary>
        public string ResourceName {
            get {
                return _resourceName;
            }
            set {
                _resourceName = value;
            }
        }

        /// <summary>
        /// If this is an extending class, indicates the base assembly resources.
        /// </summary>
        public string BaseResourceName {
            get {
                return _baseResourceName;
            }
            set {
                _baseResourceName = value;
            }
        }

        /// <summary>
        /// Indicates if the inheriting class defines all resources.
        /// </summary>
        public bool Inherit {
            get {
                return _inherit;
            }
            set {
                _inherit = value;
            }
        }
    }
}
