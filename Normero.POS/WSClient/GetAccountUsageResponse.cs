namespace Normero.POS.WSClient {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.photoservices.example/ClientServices/Client")]
    public partial class GetAccountUsageResponse {
        
        private long bandwidthBytesField;
        
        private long storageBytesField;
        
        /// <remarks/>
        public long BandwidthBytes {
            get {
                return this.bandwidthBytesField;
            }
            set {
                this.bandwidthBytesField = value;
            }
        }
        
        /// <remarks/>
        public long StorageBytes {
            get {
                return this.storageBytesField;
            }
            set {
                this.storageBytesField = value;
            }
        }
    }
}
