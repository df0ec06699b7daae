namespace Normero.Platform.WSNetwork {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NetworkServiceSoap", Namespace="http://photolab.example/PhotoServices/Network")]
    public partial class NetworkService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetStatusOperationCompleted;
        
        /// <remarks/>
        public NetworkService() {
            this.Url = "http://localhost:8731/NormeroServices/Network/NetworkService.asmx";
        }
        
        /// <remarks/>
        public event GetStatusCompletedEventHandler GetStatusCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Network/GetStatus", RequestNamespace="http://photolab.example/PhotoServices/Network", ResponseNamespace="http://photolab.example/PhotoServices/Network", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStatusResponse GetStatus(GetStatusRequest request) {
            object[] results = this.Invoke("GetStatus", new object[] {
                        request});
            return ((GetStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatusAsync(GetStatusRequest request) {
            this.GetStatusAsync(request, null);
        }
        
        /// <remarks/>
        public void GetStatusAsync(GetStatusRequest request, object userState) {
            if ((this.GetStatusOperationCompleted == null)) {
                this.GetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusOperationCompleted);
            }
            this.InvokeAsync("GetStatus", new object[] {
                        request}, this.GetStatusOperationCompleted, userState);
        }
        
        private void OnGetStatusOperationCompleted(object arg) {
            if ((this.GetStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusCompleted(this, new GetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
