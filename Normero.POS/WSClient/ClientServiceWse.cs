namespace Normero.POS.WSClient {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClientServiceSoap", Namespace="http://www.photoservices.example/ClientServices/Client")]
    public partial class ClientServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateUserAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreauthorizePaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenewMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitOrderOperationCompleted;
        
        /// <remarks/>
        public ClientServiceWse() {
            this.Url = "http://localhost:8731/NormeroServices/Client/ClientService.asmx";
        }
        
        /// <remarks/>
        public event CreateUserAccountCompletedEventHandler CreateUserAccountCompleted;
        
        /// <remarks/>
        public event GetAccountUsageCompletedEventHandler GetAccountUsageCompleted;
        
        /// <remarks/>
        public event GetApplicationCompletedEventHandler GetApplicationCompleted;
        
        /// <remarks/>
        public event PreauthorizePaymentCompletedEventHandler PreauthorizePaymentCompleted;
        
        /// <remarks/>
        public event RenewMembershipCompletedEventHandler RenewMembershipCompleted;
        
        /// <remarks/>
        public event SendPasswordCompletedEventHandler SendPasswordCompleted;
        
        /// <remarks/>
        public event SubmitOrderCompletedEventHandler SubmitOrderCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/CreateUserAccount", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateUserAccountResponse CreateUserAccount(CreateUserAccountRequest request) {
            object[] results = this.Invoke("CreateUserAccount", new object[] {
                        request});
            return ((CreateUserAccountResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateUserAccountAsync(CreateUserAccountRequest request) {
            this.CreateUserAccountAsync(request, null);
        }
        
        /// <remarks/>
        public void CreateUserAccountAsync(CreateUserAccountRequest request, object userState) {
            if ((this.CreateUserAccountOperationCompleted == null)) {
                this.CreateUserAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateUserAccountOperationCompleted);
            }
            this.InvokeAsync("CreateUserAccount", new object[] {
                        request}, this.CreateUserAccountOperationCompleted, userState);
        }
        
        private void OnCreateUserAccountOperationCompleted(object arg) {
            if ((this.CreateUserAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateUserAccountCompleted(this, new CreateUserAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/GetAccountUsage", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAccountUsageResponse GetAccountUsage(GetAccountUsageRequest request) {
            object[] results = this.Invoke("GetAccountUsage", new object[] {
                        request});
            return ((GetAccountUsageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountUsageAsync(GetAccountUsageRequest request) {
            this.GetAccountUsageAsync(request, null);
        }
        
        /// <remarks/>
        public void GetAccountUsageAsync(GetAccountUsageRequest request, object userState) {
            if ((this.GetAccountUsageOperationCompleted == null)) {
                this.GetAccountUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountUsageOperationCompleted);
            }
            this.InvokeAsync("GetAccountUsage", new object[] {
                        request}, this.GetAccountUsageOperationCompleted, userState);
        }
        
        private void OnGetAccountUsageOperationCompleted(object arg) {
            if ((this.GetAccountUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountUsageCompleted(this, new GetAccountUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/GetApplication", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetApplicationResponse GetApplication(GetApplicationRequest request) {
            object[] results = this.Invoke("GetApplication", new object[] {
                        request});
            return ((GetApplicationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetApplicationAsync(GetApplicationRequest request) {
            this.GetApplicationAsync(request, null);
        }
        
        /// <remarks/>
        public void GetApplicationAsync(GetApplicationRequest request, object userState) {
            if ((this.GetApplicationOperationCompleted == null)) {
                this.GetApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationOperationCompleted);
            }
            this.InvokeAsync("GetApplication", new object[] {
                        request}, this.GetApplicationOperationCompleted, userState);
        }
        
        private void OnGetApplicationOperationCompleted(object arg) {
            if ((this.GetApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApplicationCompleted(this, new GetApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/PreauthorizePayment", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PreauthorizePaymentResponse PreauthorizePayment(PreauthorizePaymentRequest request) {
            object[] results = this.Invoke("PreauthorizePayment", new object[] {
                        request});
            return ((PreauthorizePaymentResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PreauthorizePaymentAsync(PreauthorizePaymentRequest request) {
            this.PreauthorizePaymentAsync(request, null);
        }
        
        /// <remarks/>
        public void PreauthorizePaymentAsync(PreauthorizePaymentRequest request, object userState) {
            if ((this.PreauthorizePaymentOperationCompleted == null)) {
                this.PreauthorizePaymentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreauthorizePaymentOperationCompleted);
            }
            this.InvokeAsync("PreauthorizePayment", new object[] {
                        request}, this.PreauthorizePaymentOperationCompleted, userState);
        }
        
        private void OnPreauthorizePaymentOperationCompleted(object arg) {
            if ((this.PreauthorizePaymentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreauthorizePaymentCompleted(this, new PreauthorizePaymentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/RenewMembership", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RenewMembershipResponse RenewMembership(RenewMembershipRequest request) {
            object[] results = this.Invoke("RenewMembership", new object[] {
                        request});
            return ((RenewMembershipResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RenewMembershipAsync(RenewMembershipRequest request) {
            this.RenewMembershipAsync(request, null);
        }
        
        /// <remarks/>
        public void RenewMembershipAsync(RenewMembershipRequest request, object userState) {
            if ((this.RenewMembershipOperationCompleted == null)) {
                this.RenewMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenewMembershipOperationCompleted);
            }
            this.InvokeAsync("RenewMembership", new object[] {
                        request}, this.RenewMembershipOperationCompleted, userState);
        }
        
        private void OnRenewMembershipOperationCompleted(object arg) {
            if ((this.RenewMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenewMembershipCompleted(this, new RenewMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/SendPassword", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendPasswordResponse SendPassword(SendPasswordRequest request) {
            object[] results = this.Invoke("SendPassword", new object[] {
                        request});
            return ((SendPasswordResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SendPasswordAsync(SendPasswordRequest request) {
            this.SendPasswordAsync(request, null);
        }
        
        /// <remarks/>
        public void SendPasswordAsync(SendPasswordRequest request, object userState) {
            if ((this.SendPasswordOperationCompleted == null)) {
                this.SendPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendPasswordOperationCompleted);
            }
            this.InvokeAsync("SendPassword", new object[] {
                        request}, this.SendPasswordOperationCompleted, userState);
        }
        
        private void OnSendPasswordOperationCompleted(object arg) {
            if ((this.SendPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendPasswordCompleted(this, new SendPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.photoservices.example/ClientServices/Client/SubmitOrder", RequestNamespace="http://www.photoservices.example/ClientServices/Client", ResponseNamespace="http://www.photoservices.example/ClientServices/Client", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmitOrderResponse SubmitOrder(SubmitOrderRequest request) {
            object[] results = this.Invoke("SubmitOrder", new object[] {
                        request});
            return ((SubmitOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitOrderAsync(SubmitOrderRequest request) {
            this.SubmitOrderAsync(request, null);
        }
        
        /// <remarks/>
        public void SubmitOrderAsync(SubmitOrderRequest request, object userState) {
            if ((this.SubmitOrderOperationCompleted == null)) {
                this.SubmitOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitOrderOperationCompleted);
            }
            this.InvokeAsync("SubmitOrder", new object[] {
                        request}, this.SubmitOrderOperationCompleted, userState);
        }
        
        private void OnSubmitOrderOperationCompleted(object arg) {
            if ((this.SubmitOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitOrderCompleted(this, new SubmitOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
