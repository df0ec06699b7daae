/*
 * Calls the mail service over SOAP through SoapHttpClientProtocol.Invoke, one method per service
 * operation. The ids link the calls: CreateMessage returns the message id that AddAttachment and
 * SendMessage take, and AddAttachment returns the attachment id that AddAttachmentData takes. So a
 * message is created first, each attachment is announced with its name and length, its bytes
 * follow as numbered chunks, and SendMessage comes last. Each call blocks until the reply arrives,
 * and a SOAP fault comes back as an exception. The event-args classes carry an operation's reply
 * and rethrow its error when Result is read.
 */
namespace Normero.PhotoFinale.Base.NormeroMail {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of the mail web service: a message is created, its attachments are added in
    /// chunks, then it is sent.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MailSoap", Namespace="http://services.example/PhotoServices/Mail")]
    public class Mail : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Mail() {
            // The endpoint is read from the application's appSettings under the class's full name,
            // so each installation's configuration decides the server.
            this.Url = System.Configuration.ConfigurationManager.AppSettings["Normero.PhotoFinale.Base.NormeroMail.Mail"];
        }

        /// <summary>
        /// Creates the message and returns its id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/PhotoServices/Mail/CreateMessage", RequestNamespace="http://services.example/PhotoServices/Mail", ResponseNamespace="http://services.example/PhotoServices/Mail", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateMessage(string from, string subject, string body) {
            // Invoke finds the operation by method name and sends the array as its parameters, so
            // the order must match the method's parameter list.
            object[] results = this.Invoke("CreateMessage", new object[] {
                        from,
                        subject,
                        body});
            // The first element of results holds the operation's return value.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Adds an attachment of the given name and length to the message and returns its id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/PhotoServices/Mail/AddAttachment", RequestNamespace="http://services.example/PhotoServices/Mail", ResponseNamespace="http://services.example/PhotoServices/Mail", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddAttachment(int messageID, string name, long length) {
            // length is sent with the attachment before any data, on the same call that creates
            // its id.
            object[] results = this.Invoke("AddAttachment", new object[] {
                        messageID,
                        name,
                        length});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends the chunk with the given number of the attachment's data.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/PhotoServices/Mail/AddAttachmentData", RequestNamespace="http://services.example/PhotoServices/Mail", ResponseNamespace="http://services.example/PhotoServices/Mail", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddAttachmentData(int attachmentID, int chunk, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // data is sent as base64 text in the XML, as the parameter's XmlElement attribute
            // sets; chunk numbers the piece within the attachment.
            this.Invoke("AddAttachmentData", new object[] {
                        attachmentID,
                        chunk,
                        data});
        }

        /// <summary>
        /// Sends the message to the recipients.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/PhotoServices/Mail/SendMessage", RequestNamespace="http://services.example/PhotoServices/Mail", ResponseNamespace="http://services.example/PhotoServices/Mail", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendMessage(int messageID, string[] to) {
            // to takes several recipients in one call.
            this.Invoke("SendMessage", new object[] {
                        messageID,
                        to});
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        /// <summary>
        /// The reply's return values; only the first is read.
        /// </summary>
        private object[] results;

        internal AddAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                // Throws the call's exception, or an error for a cancelled call, before the
                // results are read.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal CreateMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Yields the message id, read from the first result like AddAttachment's.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
