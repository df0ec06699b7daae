namespace Normero.Storage.WSPhoto
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class GetAlbumPhotosResponse : ServiceMessage
    {
        private byte[] photosField;

        [XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Photos
        {
            get
            {
                return this.photosField;
            }
            set
            {
                this.photosField = value;
            }
        }
    }
}
