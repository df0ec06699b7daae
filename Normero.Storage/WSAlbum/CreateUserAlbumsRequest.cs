namespace Normero.Storage.WSAlbum
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class CreateUserAlbumsRequest
    {
        private int userIdField;

        private byte[] albumsField;

        public int UserId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        [XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Albums
        {
            get
            {
                return this.albumsField;
            }
            set
            {
                this.albumsField = value;
            }
        }
    }
}
