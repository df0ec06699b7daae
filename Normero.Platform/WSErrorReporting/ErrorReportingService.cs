namespace Normero.Platform.WSErrorReporting {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ErrorReportingServiceSoap", Namespace="http://photolab.example/PhotoServices/ErrorReporting")]
    public partial class ErrorReportingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SubmitErrorReportOperationCompleted;
        
        /// <remarks/>
        public ErrorReportingService() {
            this.Url = "http://localhost:8731/NormeroServices/ErrorReporting/ErrorReportingService.asmx";
        }
        
        /// <remarks/>
        public event SubmitErrorReportCompletedEventHandler SubmitErrorReportCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/ErrorReporting/SubmitErrorReport", RequestNamespace="http://photolab.example/PhotoServices/ErrorReporting", ResponseNamespace="http://photolab.example/PhotoServices/ErrorReporting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmitErrorReportResponse SubmitErrorReport(SubmitErrorReportRequest request) {
            object[] results = this.Invoke("SubmitErrorReport", new object[] {
                        request});
            return ((SubmitErrorReportResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitErrorReportAsync(SubmitErrorReportRequest request) {
            this.SubmitErrorReportAsync(request, null);
        }
        
        /// <remarks/>
        public void SubmitErrorReportAsync(SubmitErrorReportRequest request, object userState) {
            if ((this.SubmitErrorReportOperationCompleted == null)) {
                this.SubmitErrorReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitErrorReportOperationCompleted);
            }
            this.InvokeAsync("SubmitErrorReport", new object[] {
                        request}, this.SubmitErrorReportOperationCompleted, userState);
        }
        
        private void OnSubmitErrorReportOperationCompleted(object arg) {
            if ((this.SubmitErrorReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitErrorReportCompleted(this, new SubmitErrorReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
