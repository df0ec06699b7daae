namespace Normero.Storage.WSAlbum
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class SendAlbumShareEmailRequest
    {
        private int albumIdField;

        private string[] toField;

        private bool sendCopyField;

        private string subjectField;

        private string messageField;

        public int AlbumId
        {
            get
            {
                return this.albumIdField;
            }
            set
            {
                this.albumIdField = value;
            }
        }

        public string[] To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }

        public bool SendCopy
        {
            get
            {
                return this.sendCopyField;
            }
            set
            {
                this.sendCopyField = value;
            }
        }

        public string Subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
}
