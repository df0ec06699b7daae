namespace Normero.Security.WSSecurity {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://photolab.example/PhotoServices/Security")]
    public partial class UpdateDealerResponse {
        
        private int recordsAffectedField;
        
        /// <remarks/>
        public int RecordsAffected {
            get {
                return this.recordsAffectedField;
            }
            set {
                this.recordsAffectedField = value;
            }
        }
    }
}
