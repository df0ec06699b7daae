namespace Normero.Storage.WSAlbum
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public partial class DeleteAlbumsRequest
    {
        private int[] albumIdsField;

        public int[] AlbumIds
        {
            get
            {
                return this.albumIdsField;
            }
            set
            {
                this.albumIdsField = value;
            }
        }
    }
}
