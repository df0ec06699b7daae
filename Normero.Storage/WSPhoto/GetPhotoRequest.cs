namespace Normero.Storage.WSPhoto
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class GetPhotoRequest : ServiceMessage
    {
        private int photoIdField;

        private int sizeField;

        public int PhotoId
        {
            get
            {
                return this.photoIdField;
            }
            set
            {
                this.photoIdField = value;
            }
        }

        public int Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
    }
}
