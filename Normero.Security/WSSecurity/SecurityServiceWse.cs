namespace Normero.Security.WSSecurity {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityServiceSoap", Namespace="http://photolab.example/PhotoServices/Security")]
    public partial class SecurityServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback LogonUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDealerOperationCompleted;
        
        /// <remarks/>
        public SecurityServiceWse() {
            this.Url = "http://localhost:8731/NormeroServices/Security/SecurityService.asmx";
        }
        
        /// <remarks/>
        public event LogonUserCompletedEventHandler LogonUserCompleted;
        
        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        
        /// <remarks/>
        public event UpdateDealerCompletedEventHandler UpdateDealerCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Security/LogonUser", RequestNamespace="http://photolab.example/PhotoServices/Security", ResponseNamespace="http://photolab.example/PhotoServices/Security", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LogonUserResponse LogonUser(LogonUserRequest request) {
            object[] results = this.Invoke("LogonUser", new object[] {
                        request});
            return ((LogonUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void LogonUserAsync(LogonUserRequest request) {
            this.LogonUserAsync(request, null);
        }
        
        /// <remarks/>
        public void LogonUserAsync(LogonUserRequest request, object userState) {
            if ((this.LogonUserOperationCompleted == null)) {
                this.LogonUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogonUserOperationCompleted);
            }
            this.InvokeAsync("LogonUser", new object[] {
                        request}, this.LogonUserOperationCompleted, userState);
        }
        
        private void OnLogonUserOperationCompleted(object arg) {
            if ((this.LogonUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogonUserCompleted(this, new LogonUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Security/UpdateUser", RequestNamespace="http://photolab.example/PhotoServices/Security", ResponseNamespace="http://photolab.example/PhotoServices/Security", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateUserResponse UpdateUser(UpdateUserRequest request) {
            object[] results = this.Invoke("UpdateUser", new object[] {
                        request});
            return ((UpdateUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUserAsync(UpdateUserRequest request) {
            this.UpdateUserAsync(request, null);
        }
        
        /// <remarks/>
        public void UpdateUserAsync(UpdateUserRequest request, object userState) {
            if ((this.UpdateUserOperationCompleted == null)) {
                this.UpdateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserOperationCompleted);
            }
            this.InvokeAsync("UpdateUser", new object[] {
                        request}, this.UpdateUserOperationCompleted, userState);
        }
        
        private void OnUpdateUserOperationCompleted(object arg) {
            if ((this.UpdateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateUserCompleted(this, new UpdateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Security/UpdateDealer", RequestNamespace="http://photolab.example/PhotoServices/Security", ResponseNamespace="http://photolab.example/PhotoServices/Security", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateDealerResponse UpdateDealer(UpdateDealerRequest request) {
            object[] results = this.Invoke("UpdateDealer", new object[] {
                        request});
            return ((UpdateDealerResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateDealerAsync(UpdateDealerRequest request) {
            this.UpdateDealerAsync(request, null);
        }
        
        /// <remarks/>
        public void UpdateDealerAsync(UpdateDealerRequest request, object userState) {
            if ((this.UpdateDealerOperationCompleted == null)) {
                this.UpdateDealerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDealerOperationCompleted);
            }
            this.InvokeAsync("UpdateDealer", new object[] {
                        request}, this.UpdateDealerOperationCompleted, userState);
        }
        
        private void OnUpdateDealerOperationCompleted(object arg) {
            if ((this.UpdateDealerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDealerCompleted(this, new UpdateDealerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
