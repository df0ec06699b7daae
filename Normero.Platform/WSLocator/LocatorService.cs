namespace Normero.Platform.WSLocator {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LocatorServiceSoap", Namespace="http://photolab.example/PhotoServices/Locator")]
    public partial class LocatorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback FindNearByLocationsOperationCompleted;
        
        /// <remarks/>
        public LocatorService() {
            this.Url = "http://localhost:8731/NormeroServices/Locator/LocatorService.asmx";
        }
        
        /// <remarks/>
        public event FindNearByLocationsCompletedEventHandler FindNearByLocationsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Locator/FindNearByLocations", RequestNamespace="http://photolab.example/PhotoServices/Locator", ResponseNamespace="http://photolab.example/PhotoServices/Locator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FindNearByLocationsResponse FindNearByLocations(FindNearByLocationsRequest request) {
            object[] results = this.Invoke("FindNearByLocations", new object[] {
                        request});
            return ((FindNearByLocationsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void FindNearByLocationsAsync(FindNearByLocationsRequest request) {
            this.FindNearByLocationsAsync(request, null);
        }
        
        /// <remarks/>
        public void FindNearByLocationsAsync(FindNearByLocationsRequest request, object userState) {
            if ((this.FindNearByLocationsOperationCompleted == null)) {
                this.FindNearByLocationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindNearByLocationsOperationCompleted);
            }
            this.InvokeAsync("FindNearByLocations", new object[] {
                        request}, this.FindNearByLocationsOperationCompleted, userState);
        }
        
        private void OnFindNearByLocationsOperationCompleted(object arg) {
            if ((this.FindNearByLocationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindNearByLocationsCompleted(this, new FindNearByLocationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
