namespace Normero.Storage.WSPhoto
{
    using System.Xml.Serialization;

    /// <summary>
    /// The base of the photo service's requests and responses (PhotoServiceWse includes it for the
    /// serializer).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://photolab.example/PhotoServices/Storage")]
    public abstract partial class ServiceMessage
    {
    }
}
