namespace Normero.Storage.WSFile
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class GetFileLengthsRequest
    {
        private int[] fileIdsField;

        public int[] FileIds
        {
            get
            {
                return this.fileIdsField;
            }
            set
            {
                this.fileIdsField = value;
            }
        }
    }
}
