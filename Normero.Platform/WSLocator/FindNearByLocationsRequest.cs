namespace Normero.Platform.WSLocator {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://photolab.example/PhotoServices/Locator")]
    public partial class FindNearByLocationsRequest {
        
        private int dealerIdField;
        
        private string addressLineField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private double distanceField;
        
        private int limitField;
        
        private bool renderMapField;
        
        private int mapWidthField;
        
        private int mapHeightField;
        
        /// <remarks/>
        public int DealerId {
            get {
                return this.dealerIdField;
            }
            set {
                this.dealerIdField = value;
            }
        }
        
        /// <remarks/>
        public string AddressLine {
            get {
                return this.addressLineField;
            }
            set {
                this.addressLineField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public double Distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
            }
        }
        
        /// <remarks/>
        public int Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        public bool RenderMap {
            get {
                return this.renderMapField;
            }
            set {
                this.renderMapField = value;
            }
        }
        
        /// <remarks/>
        public int MapWidth {
            get {
                return this.mapWidthField;
            }
            set {
                this.mapWidthField = value;
            }
        }
        
        /// <remarks/>
        public int MapHeight {
            get {
                return this.mapHeightField;
            }
            set {
                this.mapHeightField = value;
            }
        }
    }
}
