namespace Normero.Platform.WSLocator {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://photolab.example/PhotoServices/Locator")]
    public partial class FindNearByLocationsResponse {
        
        private Location[] locationsField;
        
        private string mapUrlField;
        
        /// <remarks/>
        public Location[] Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
            }
        }
        
        /// <remarks/>
        public string MapUrl {
            get {
                return this.mapUrlField;
            }
            set {
                this.mapUrlField = value;
            }
        }
    }
}
