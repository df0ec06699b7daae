namespace Normero.POS.WSClient {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.photoservices.example/ClientServices/Client")]
    public partial class RenewMembershipRequest : ServiceRequest {
        
        private string dealerCodeField;
        
        private string userNameField;
        
        private string passwordField;
        
        private int membershipIdField;
        
        private string paymentAccountNumberField;
        
        private System.DateTime paymentExpirationDateField;
        
        private string paymentCcvField;
        
        /// <remarks/>
        public string DealerCode {
            get {
                return this.dealerCodeField;
            }
            set {
                this.dealerCodeField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int MembershipId {
            get {
                return this.membershipIdField;
            }
            set {
                this.membershipIdField = value;
            }
        }
        
        /// <remarks/>
        public string PaymentAccountNumber {
            get {
                return this.paymentAccountNumberField;
            }
            set {
                this.paymentAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PaymentExpirationDate {
            get {
                return this.paymentExpirationDateField;
            }
            set {
                this.paymentExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string PaymentCcv {
            get {
                return this.paymentCcvField;
            }
            set {
                this.paymentCcvField = value;
            }
        }
    }
}
