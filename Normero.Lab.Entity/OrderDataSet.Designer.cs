namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("OrderDataSet")]
    public partial class OrderDataSet : global::System.Data.DataSet {
        
        private OrderDataTable tableOrder;
        
        private OrderLineItemDataTable tableOrderLineItem;
        
        private OrderLineItemPhotoDataTable tableOrderLineItemPhoto;
        
        private OrderPaymentDataTable tableOrderPayment;
        
        private OrderCouponDataTable tableOrderCoupon;
        
        private global::System.Data.DataRelation relationOrderOrderLineItem;
        
        private global::System.Data.DataRelation relationOrderLineItemOrderLineItemPhoto;
        
        private global::System.Data.DataRelation relationOrderOrderPayment;
        
        private global::System.Data.DataRelation relationOrderOrderCoupon;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OrderDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected OrderDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Order"] != null)) {
                    base.Tables.Add(new OrderDataTable(ds.Tables["Order"]));
                }
                if ((ds.Tables["OrderLineItem"] != null)) {
                    base.Tables.Add(new OrderLineItemDataTable(ds.Tables["OrderLineItem"]));
                }
                if ((ds.Tables["OrderLineItemPhoto"] != null)) {
                    base.Tables.Add(new OrderLineItemPhotoDataTable(ds.Tables["OrderLineItemPhoto"]));
                }
                if ((ds.Tables["OrderPayment"] != null)) {
                    base.Tables.Add(new OrderPaymentDataTable(ds.Tables["OrderPayment"]));
                }
                if ((ds.Tables["OrderCoupon"] != null)) {
                    base.Tables.Add(new OrderCouponDataTable(ds.Tables["OrderCoupon"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderDataTable Order {
            get {
                return this.tableOrder;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderLineItemDataTable OrderLineItem {
            get {
                return this.tableOrderLineItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderLineItemPhotoDataTable OrderLineItemPhoto {
            get {
                return this.tableOrderLineItemPhoto;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderPaymentDataTable OrderPayment {
            get {
                return this.tableOrderPayment;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderCouponDataTable OrderCoupon {
            get {
                return this.tableOrderCoupon;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            OrderDataSet cln = ((OrderDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableOrder = ((OrderDataTable)(base.Tables["Order"]));
            if ((initTable == true)) {
                if ((this.tableOrder != null)) {
                    this.tableOrder.InitVars();
                }
            }
            this.tableOrderLineItem = ((OrderLineItemDataTable)(base.Tables["OrderLineItem"]));
            if ((initTable == true)) {
                if ((this.tableOrderLineItem != null)) {
                    this.tableOrderLineItem.InitVars();
                }
            }
            this.tableOrderLineItemPhoto = ((OrderLineItemPhotoDataTable)(base.Tables["OrderLineItemPhoto"]));
            if ((initTable == true)) {
                if ((this.tableOrderLineItemPhoto != null)) {
                    this.tableOrderLineItemPhoto.InitVars();
                }
            }
            this.tableOrderPayment = ((OrderPaymentDataTable)(base.Tables["OrderPayment"]));
            if ((initTable == true)) {
                if ((this.tableOrderPayment != null)) {
                    this.tableOrderPayment.InitVars();
                }
            }
            this.tableOrderCoupon = ((OrderCouponDataTable)(base.Tables["OrderCoupon"]));
            if ((initTable == true)) {
                if ((this.tableOrderCoupon != null)) {
                    this.tableOrderCoupon.InitVars();
                }
            }
            this.relationOrderOrderLineItem = this.Relations["OrderOrderLineItem"];
            this.relationOrderLineItemOrderLineItemPhoto = this.Relations["OrderLineItemOrderLineItemPhoto"];
            this.relationOrderOrderPayment = this.Relations["OrderOrderPayment"];
            this.relationOrderOrderCoupon = this.Relations["OrderOrderCoupon"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "OrderDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/OrderDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableOrder = new OrderDataTable();
            base.Tables.Add(this.tableOrder);
            this.tableOrderLineItem = new OrderLineItemDataTable();
            base.Tables.Add(this.tableOrderLineItem);
            this.tableOrderLineItemPhoto = new OrderLineItemPhotoDataTable();
            base.Tables.Add(this.tableOrderLineItemPhoto);
            this.tableOrderPayment = new OrderPaymentDataTable();
            base.Tables.Add(this.tableOrderPayment);
            this.tableOrderCoupon = new OrderCouponDataTable();
            base.Tables.Add(this.tableOrderCoupon);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("OrderOrderLineItem", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLineItem.idOrderColumn});
            this.tableOrderLineItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("OrderLineItemOrderLineItemPhoto", new global::System.Data.DataColumn[] {
                        this.tableOrderLineItem.idOrderLineItemColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLineItemPhoto.idOrderLineItemColumn});
            this.tableOrderLineItemPhoto.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("OrderOrderPayment", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderPayment.idOrderColumn});
            this.tableOrderPayment.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("OrderOrderCoupon", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderCoupon.idOrderColumn});
            this.tableOrderCoupon.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationOrderOrderLineItem = new global::System.Data.DataRelation("OrderOrderLineItem", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLineItem.idOrderColumn}, false);
            this.Relations.Add(this.relationOrderOrderLineItem);
            this.relationOrderLineItemOrderLineItemPhoto = new global::System.Data.DataRelation("OrderLineItemOrderLineItemPhoto", new global::System.Data.DataColumn[] {
                        this.tableOrderLineItem.idOrderLineItemColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLineItemPhoto.idOrderLineItemColumn}, false);
            this.Relations.Add(this.relationOrderLineItemOrderLineItemPhoto);
            this.relationOrderOrderPayment = new global::System.Data.DataRelation("OrderOrderPayment", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderPayment.idOrderColumn}, false);
            this.Relations.Add(this.relationOrderOrderPayment);
            this.relationOrderOrderCoupon = new global::System.Data.DataRelation("OrderOrderCoupon", new global::System.Data.DataColumn[] {
                        this.tableOrder.idOrderColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderCoupon.idOrderColumn}, false);
            this.Relations.Add(this.relationOrderOrderCoupon);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Serializable()]
        public class OrderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidOrder;
            
            private global::System.Data.DataColumn columnidDealer;
            
            private global::System.Data.DataColumn columnidPerson;
            
            private global::System.Data.DataColumn columnidUser;
            
            private global::System.Data.DataColumn columnRetailerContact;
            
            private global::System.Data.DataColumn columnRetailerStreet;
            
            private global::System.Data.DataColumn columnRetailerCity;
            
            private global::System.Data.DataColumn columnRetailerStateProvince;
            
            private global::System.Data.DataColumn columnRetailerPostalCode;
            
            private global::System.Data.DataColumn columnRetailerCountry;
            
            private global::System.Data.DataColumn columnRetailerPhone;
            
            private global::System.Data.DataColumn columnRetailerEmail;
            
            private global::System.Data.DataColumn columnRetailerWebSite;
            
            private global::System.Data.DataColumn columnExternalId;
            
            private global::System.Data.DataColumn columnSourceApplication;
            
            private global::System.Data.DataColumn columnSourceLocation;
            
            private global::System.Data.DataColumn columnGift;
            
            private global::System.Data.DataColumn columnGiftText;
            
            private global::System.Data.DataColumn columnShipOrder;
            
            private global::System.Data.DataColumn columnShippingMethod;
            
            private global::System.Data.DataColumn columnTrackingNumber;
            
            private global::System.Data.DataColumn columnSpecialInstructions;
            
            private global::System.Data.DataColumn columnWeight;
            
            private global::System.Data.DataColumn columnPrintCount;
            
            private global::System.Data.DataColumn columnUniquePrintCount;
            
            private global::System.Data.DataColumn columnProductCount;
            
            private global::System.Data.DataColumn columnPaymentMethod;
            
            private global::System.Data.DataColumn columnCCAccountNumber;
            
            private global::System.Data.DataColumn columnCCExpiration;
            
            private global::System.Data.DataColumn columnCCCcv;
            
            private global::System.Data.DataColumn columnCCAuthNumber;
            
            private global::System.Data.DataColumn columnShipToFirstName;
            
            private global::System.Data.DataColumn columnShipToLastName;
            
            private global::System.Data.DataColumn columnShipToAddress;
            
            private global::System.Data.DataColumn columnShipToCity;
            
            private global::System.Data.DataColumn columnShipToState;
            
            private global::System.Data.DataColumn columnShipToZip;
            
            private global::System.Data.DataColumn columnShipToCountry;
            
            private global::System.Data.DataColumn columnShipToPhone;
            
            private global::System.Data.DataColumn columnShipToCompany;
            
            private global::System.Data.DataColumn columnShipToEmail;
            
            private global::System.Data.DataColumn columnBillToFirstName;
            
            private global::System.Data.DataColumn columnBillToLastName;
            
            private global::System.Data.DataColumn columnBillToCompany;
            
            private global::System.Data.DataColumn columnBillToAddress;
            
            private global::System.Data.DataColumn columnBillToCity;
            
            private global::System.Data.DataColumn columnBillToState;
            
            private global::System.Data.DataColumn columnBillToZip;
            
            private global::System.Data.DataColumn columnBillToCountry;
            
            private global::System.Data.DataColumn columnBillToPhone;
            
            private global::System.Data.DataColumn columnBillToEmail;
            
            private global::System.Data.DataColumn columnShippingTotal;
            
            private global::System.Data.DataColumn columnSubTotal;
            
            private global::System.Data.DataColumn columnTax;
            
            private global::System.Data.DataColumn columnDiscount;
            
            private global::System.Data.DataColumn columnTotal;
            
            private global::System.Data.DataColumn columnOwner;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnCustomerFirstName;
            
            private global::System.Data.DataColumn columnCustomerLastName;
            
            private global::System.Data.DataColumn columnCustomerEmail;
            
            private global::System.Data.DataColumn columnCustomerPhone;
            
            private global::System.Data.DataColumn columnStatusFilter;
            
            private global::System.Data.DataColumn columnProductSummary;
            
            private global::System.Data.DataColumn columnIsMembership;
            
            private global::System.Data.DataColumn columnIsInView;
            
            private global::System.Data.DataColumn columnidPickupLocation;
            
            private global::System.Data.DataColumn columnLocationName;
            
            private global::System.Data.DataColumn columnLocationContact;
            
            private global::System.Data.DataColumn columnLocationStreet;
            
            private global::System.Data.DataColumn columnLocationCity;
            
            private global::System.Data.DataColumn columnLocationStateProvince;
            
            private global::System.Data.DataColumn columnLocationPostalCode;
            
            private global::System.Data.DataColumn columnLocationCountry;
            
            private global::System.Data.DataColumn columnLocationPhone;
            
            private global::System.Data.DataColumn columnLocationEmail;
            
            private global::System.Data.DataColumn columnRetailerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDataTable() {
                this.TableName = "Order";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderColumn {
                get {
                    return this.columnidOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPersonColumn {
                get {
                    return this.columnidPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idUserColumn {
                get {
                    return this.columnidUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerContactColumn {
                get {
                    return this.columnRetailerContact;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerStreetColumn {
                get {
                    return this.columnRetailerStreet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerCityColumn {
                get {
                    return this.columnRetailerCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerStateProvinceColumn {
                get {
                    return this.columnRetailerStateProvince;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerPostalCodeColumn {
                get {
                    return this.columnRetailerPostalCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerCountryColumn {
                get {
                    return this.columnRetailerCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerPhoneColumn {
                get {
                    return this.columnRetailerPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerEmailColumn {
                get {
                    return this.columnRetailerEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerWebSiteColumn {
                get {
                    return this.columnRetailerWebSite;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExternalIdColumn {
                get {
                    return this.columnExternalId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceApplicationColumn {
                get {
                    return this.columnSourceApplication;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceLocationColumn {
                get {
                    return this.columnSourceLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GiftColumn {
                get {
                    return this.columnGift;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GiftTextColumn {
                get {
                    return this.columnGiftText;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipOrderColumn {
                get {
                    return this.columnShipOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShippingMethodColumn {
                get {
                    return this.columnShippingMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrackingNumberColumn {
                get {
                    return this.columnTrackingNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpecialInstructionsColumn {
                get {
                    return this.columnSpecialInstructions;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintCountColumn {
                get {
                    return this.columnPrintCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UniquePrintCountColumn {
                get {
                    return this.columnUniquePrintCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductCountColumn {
                get {
                    return this.columnProductCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentMethodColumn {
                get {
                    return this.columnPaymentMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCAccountNumberColumn {
                get {
                    return this.columnCCAccountNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCExpirationColumn {
                get {
                    return this.columnCCExpiration;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCCcvColumn {
                get {
                    return this.columnCCCcv;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCAuthNumberColumn {
                get {
                    return this.columnCCAuthNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToFirstNameColumn {
                get {
                    return this.columnShipToFirstName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToLastNameColumn {
                get {
                    return this.columnShipToLastName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToAddressColumn {
                get {
                    return this.columnShipToAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToCityColumn {
                get {
                    return this.columnShipToCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToStateColumn {
                get {
                    return this.columnShipToState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToZipColumn {
                get {
                    return this.columnShipToZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToCountryColumn {
                get {
                    return this.columnShipToCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToPhoneColumn {
                get {
                    return this.columnShipToPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToCompanyColumn {
                get {
                    return this.columnShipToCompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipToEmailColumn {
                get {
                    return this.columnShipToEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToFirstNameColumn {
                get {
                    return this.columnBillToFirstName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToLastNameColumn {
                get {
                    return this.columnBillToLastName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToCompanyColumn {
                get {
                    return this.columnBillToCompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToAddressColumn {
                get {
                    return this.columnBillToAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToCityColumn {
                get {
                    return this.columnBillToCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToStateColumn {
                get {
                    return this.columnBillToState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToZipColumn {
                get {
                    return this.columnBillToZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToCountryColumn {
                get {
                    return this.columnBillToCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToPhoneColumn {
                get {
                    return this.columnBillToPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BillToEmailColumn {
                get {
                    return this.columnBillToEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShippingTotalColumn {
                get {
                    return this.columnShippingTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubTotalColumn {
                get {
                    return this.columnSubTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxColumn {
                get {
                    return this.columnTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiscountColumn {
                get {
                    return this.columnDiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalColumn {
                get {
                    return this.columnTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerFirstNameColumn {
                get {
                    return this.columnCustomerFirstName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerLastNameColumn {
                get {
                    return this.columnCustomerLastName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerEmailColumn {
                get {
                    return this.columnCustomerEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerPhoneColumn {
                get {
                    return this.columnCustomerPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusFilterColumn {
                get {
                    return this.columnStatusFilter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductSummaryColumn {
                get {
                    return this.columnProductSummary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsMembershipColumn {
                get {
                    return this.columnIsMembership;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsInViewColumn {
                get {
                    return this.columnIsInView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPickupLocationColumn {
                get {
                    return this.columnidPickupLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationNameColumn {
                get {
                    return this.columnLocationName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationContactColumn {
                get {
                    return this.columnLocationContact;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationStreetColumn {
                get {
                    return this.columnLocationStreet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationCityColumn {
                get {
                    return this.columnLocationCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationStateProvinceColumn {
                get {
                    return this.columnLocationStateProvince;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationPostalCodeColumn {
                get {
                    return this.columnLocationPostalCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationCountryColumn {
                get {
                    return this.columnLocationCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationPhoneColumn {
                get {
                    return this.columnLocationPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationEmailColumn {
                get {
                    return this.columnLocationEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RetailerNameColumn {
                get {
                    return this.columnRetailerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow this[int index] {
                get {
                    return ((OrderRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderRow(OrderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow AddOrderRow(int idDealer, int idPerson, int idUser, string RetailerContact, string RetailerStreet, string RetailerCity, string RetailerStateProvince, string RetailerPostalCode, string RetailerCountry, string RetailerPhone, string RetailerEmail, string RetailerWebSite, string ExternalId, string SourceApplication, string SourceLocation, bool Gift, string GiftText, bool ShipOrder, string ShippingMethod, string TrackingNumber, string SpecialInstructions, double Weight, int PrintCount, int UniquePrintCount, int ProductCount, string PaymentMethod, string CCAccountNumber, global::System.DateTime CCExpiration, string CCCcv, string CCAuthNumber, string ShipToFirstName, string ShipToLastName, string ShipToAddress, string ShipToCity, string ShipToState, string ShipToZip, string ShipToCountry, string ShipToPhone, string ShipToCompany, string ShipToEmail, string BillToFirstName, string BillToLastName, string BillToCompany, string BillToAddress, string BillToCity, string BillToState, string BillToZip, string BillToCountry, string BillToPhone, string BillToEmail, decimal ShippingTotal, decimal SubTotal, decimal Tax, decimal Discount, decimal Total, string Owner, int Status, global::System.DateTime DateCreated, global::System.DateTime DateModified, string CustomerFirstName, string CustomerLastName, string CustomerEmail, string CustomerPhone, string StatusFilter, string ProductSummary, bool IsMembership, bool IsInView, int idPickupLocation, string LocationName, string LocationContact, string LocationStreet, string LocationCity, string LocationStateProvince, string LocationPostalCode, string LocationCountry, string LocationPhone, string LocationEmail, string RetailerName) {
                OrderRow rowOrderRow = ((OrderRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        idDealer,
                        idPerson,
                        idUser,
                        RetailerContact,
                        RetailerStreet,
                        RetailerCity,
                        RetailerStateProvince,
                        RetailerPostalCode,
                        RetailerCountry,
                        RetailerPhone,
                        RetailerEmail,
                        RetailerWebSite,
                        ExternalId,
                        SourceApplication,
                        SourceLocation,
                        Gift,
                        GiftText,
                        ShipOrder,
                        ShippingMethod,
                        TrackingNumber,
                        SpecialInstructions,
                        Weight,
                        PrintCount,
                        UniquePrintCount,
                        ProductCount,
                        PaymentMethod,
                        CCAccountNumber,
                        CCExpiration,
                        CCCcv,
                        CCAuthNumber,
                        ShipToFirstName,
                        ShipToLastName,
                        ShipToAddress,
                        ShipToCity,
                        ShipToState,
                        ShipToZip,
                        ShipToCountry,
                        ShipToPhone,
                        ShipToCompany,
                        ShipToEmail,
                        BillToFirstName,
                        BillToLastName,
                        BillToCompany,
                        BillToAddress,
                        BillToCity,
                        BillToState,
                        BillToZip,
                        BillToCountry,
                        BillToPhone,
                        BillToEmail,
                        ShippingTotal,
                        SubTotal,
                        Tax,
                        Discount,
                        Total,
                        Owner,
                        Status,
                        DateCreated,
                        DateModified,
                        CustomerFirstName,
                        CustomerLastName,
                        CustomerEmail,
                        CustomerPhone,
                        StatusFilter,
                        ProductSummary,
                        IsMembership,
                        IsInView,
                        idPickupLocation,
                        LocationName,
                        LocationContact,
                        LocationStreet,
                        LocationCity,
                        LocationStateProvince,
                        LocationPostalCode,
                        LocationCountry,
                        LocationPhone,
                        LocationEmail,
                        RetailerName};
                rowOrderRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderRow);
                return rowOrderRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow FindByidOrder(int idOrder) {
                return ((OrderRow)(this.Rows.Find(new object[] {
                            idOrder})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderDataTable cln = ((OrderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidOrder = base.Columns["idOrder"];
                this.columnidDealer = base.Columns["idDealer"];
                this.columnidPerson = base.Columns["idPerson"];
                this.columnidUser = base.Columns["idUser"];
                this.columnRetailerContact = base.Columns["RetailerContact"];
                this.columnRetailerStreet = base.Columns["RetailerStreet"];
                this.columnRetailerCity = base.Columns["RetailerCity"];
                this.columnRetailerStateProvince = base.Columns["RetailerStateProvince"];
                this.columnRetailerPostalCode = base.Columns["RetailerPostalCode"];
                this.columnRetailerCountry = base.Columns["RetailerCountry"];
                this.columnRetailerPhone = base.Columns["RetailerPhone"];
                this.columnRetailerEmail = base.Columns["RetailerEmail"];
                this.columnRetailerWebSite = base.Columns["RetailerWebSite"];
                this.columnExternalId = base.Columns["ExternalId"];
                this.columnSourceApplication = base.Columns["SourceApplication"];
                this.columnSourceLocation = base.Columns["SourceLocation"];
                this.columnGift = base.Columns["Gift"];
                this.columnGiftText = base.Columns["GiftText"];
                this.columnShipOrder = base.Columns["ShipOrder"];
                this.columnShippingMethod = base.Columns["ShippingMethod"];
                this.columnTrackingNumber = base.Columns["TrackingNumber"];
                this.columnSpecialInstructions = base.Columns["SpecialInstructions"];
                this.columnWeight = base.Columns["Weight"];
                this.columnPrintCount = base.Columns["PrintCount"];
                this.columnUniquePrintCount = base.Columns["UniquePrintCount"];
                this.columnProductCount = base.Columns["ProductCount"];
                this.columnPaymentMethod = base.Columns["PaymentMethod"];
                this.columnCCAccountNumber = base.Columns["CCAccountNumber"];
                this.columnCCExpiration = base.Columns["CCExpiration"];
                this.columnCCCcv = base.Columns["CCCcv"];
                this.columnCCAuthNumber = base.Columns["CCAuthNumber"];
                this.columnShipToFirstName = base.Columns["ShipToFirstName"];
                this.columnShipToLastName = base.Columns["ShipToLastName"];
                this.columnShipToAddress = base.Columns["ShipToAddress"];
                this.columnShipToCity = base.Columns["ShipToCity"];
                this.columnShipToState = base.Columns["ShipToState"];
                this.columnShipToZip = base.Columns["ShipToZip"];
                this.columnShipToCountry = base.Columns["ShipToCountry"];
                this.columnShipToPhone = base.Columns["ShipToPhone"];
                this.columnShipToCompany = base.Columns["ShipToCompany"];
                this.columnShipToEmail = base.Columns["ShipToEmail"];
                this.columnBillToFirstName = base.Columns["BillToFirstName"];
                this.columnBillToLastName = base.Columns["BillToLastName"];
                this.columnBillToCompany = base.Columns["BillToCompany"];
                this.columnBillToAddress = base.Columns["BillToAddress"];
                this.columnBillToCity = base.Columns["BillToCity"];
                this.columnBillToState = base.Columns["BillToState"];
                this.columnBillToZip = base.Columns["BillToZip"];
                this.columnBillToCountry = base.Columns["BillToCountry"];
                this.columnBillToPhone = base.Columns["BillToPhone"];
                this.columnBillToEmail = base.Columns["BillToEmail"];
                this.columnShippingTotal = base.Columns["ShippingTotal"];
                this.columnSubTotal = base.Columns["SubTotal"];
                this.columnTax = base.Columns["Tax"];
                this.columnDiscount = base.Columns["Discount"];
                this.columnTotal = base.Columns["Total"];
                this.columnOwner = base.Columns["Owner"];
                this.columnStatus = base.Columns["Status"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnCustomerFirstName = base.Columns["CustomerFirstName"];
                this.columnCustomerLastName = base.Columns["CustomerLastName"];
                this.columnCustomerEmail = base.Columns["CustomerEmail"];
                this.columnCustomerPhone = base.Columns["CustomerPhone"];
                this.columnStatusFilter = base.Columns["StatusFilter"];
                this.columnProductSummary = base.Columns["ProductSummary"];
                this.columnIsMembership = base.Columns["IsMembership"];
                this.columnIsInView = base.Columns["IsInView"];
                this.columnidPickupLocation = base.Columns["idPickupLocation"];
                this.columnLocationName = base.Columns["LocationName"];
                this.columnLocationContact = base.Columns["LocationContact"];
                this.columnLocationStreet = base.Columns["LocationStreet"];
                this.columnLocationCity = base.Columns["LocationCity"];
                this.columnLocationStateProvince = base.Columns["LocationStateProvince"];
                this.columnLocationPostalCode = base.Columns["LocationPostalCode"];
                this.columnLocationCountry = base.Columns["LocationCountry"];
                this.columnLocationPhone = base.Columns["LocationPhone"];
                this.columnLocationEmail = base.Columns["LocationEmail"];
                this.columnRetailerName = base.Columns["RetailerName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidOrder = new global::System.Data.DataColumn("idOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrder);
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnidPerson = new global::System.Data.DataColumn("idPerson", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPerson);
                this.columnidUser = new global::System.Data.DataColumn("idUser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidUser);
                this.columnRetailerContact = new global::System.Data.DataColumn("RetailerContact", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerContact);
                this.columnRetailerStreet = new global::System.Data.DataColumn("RetailerStreet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerStreet);
                this.columnRetailerCity = new global::System.Data.DataColumn("RetailerCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerCity);
                this.columnRetailerStateProvince = new global::System.Data.DataColumn("RetailerStateProvince", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerStateProvince);
                this.columnRetailerPostalCode = new global::System.Data.DataColumn("RetailerPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerPostalCode);
                this.columnRetailerCountry = new global::System.Data.DataColumn("RetailerCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerCountry);
                this.columnRetailerPhone = new global::System.Data.DataColumn("RetailerPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerPhone);
                this.columnRetailerEmail = new global::System.Data.DataColumn("RetailerEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerEmail);
                this.columnRetailerWebSite = new global::System.Data.DataColumn("RetailerWebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerWebSite);
                this.columnExternalId = new global::System.Data.DataColumn("ExternalId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalId);
                this.columnSourceApplication = new global::System.Data.DataColumn("SourceApplication", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceApplication);
                this.columnSourceLocation = new global::System.Data.DataColumn("SourceLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceLocation);
                this.columnGift = new global::System.Data.DataColumn("Gift", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGift);
                this.columnGiftText = new global::System.Data.DataColumn("GiftText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGiftText);
                this.columnShipOrder = new global::System.Data.DataColumn("ShipOrder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipOrder);
                this.columnShippingMethod = new global::System.Data.DataColumn("ShippingMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShippingMethod);
                this.columnTrackingNumber = new global::System.Data.DataColumn("TrackingNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackingNumber);
                this.columnSpecialInstructions = new global::System.Data.DataColumn("SpecialInstructions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialInstructions);
                this.columnWeight = new global::System.Data.DataColumn("Weight", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnPrintCount = new global::System.Data.DataColumn("PrintCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintCount);
                this.columnUniquePrintCount = new global::System.Data.DataColumn("UniquePrintCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUniquePrintCount);
                this.columnProductCount = new global::System.Data.DataColumn("ProductCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductCount);
                this.columnPaymentMethod = new global::System.Data.DataColumn("PaymentMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentMethod);
                this.columnCCAccountNumber = new global::System.Data.DataColumn("CCAccountNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCAccountNumber);
                this.columnCCExpiration = new global::System.Data.DataColumn("CCExpiration", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCExpiration);
                this.columnCCCcv = new global::System.Data.DataColumn("CCCcv", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCCcv);
                this.columnCCAuthNumber = new global::System.Data.DataColumn("CCAuthNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCAuthNumber);
                this.columnShipToFirstName = new global::System.Data.DataColumn("ShipToFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToFirstName);
                this.columnShipToLastName = new global::System.Data.DataColumn("ShipToLastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToLastName);
                this.columnShipToAddress = new global::System.Data.DataColumn("ShipToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToAddress);
                this.columnShipToCity = new global::System.Data.DataColumn("ShipToCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToCity);
                this.columnShipToState = new global::System.Data.DataColumn("ShipToState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToState);
                this.columnShipToZip = new global::System.Data.DataColumn("ShipToZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToZip);
                this.columnShipToCountry = new global::System.Data.DataColumn("ShipToCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToCountry);
                this.columnShipToPhone = new global::System.Data.DataColumn("ShipToPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToPhone);
                this.columnShipToCompany = new global::System.Data.DataColumn("ShipToCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToCompany);
                this.columnShipToEmail = new global::System.Data.DataColumn("ShipToEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToEmail);
                this.columnBillToFirstName = new global::System.Data.DataColumn("BillToFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToFirstName);
                this.columnBillToLastName = new global::System.Data.DataColumn("BillToLastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToLastName);
                this.columnBillToCompany = new global::System.Data.DataColumn("BillToCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToCompany);
                this.columnBillToAddress = new global::System.Data.DataColumn("BillToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToAddress);
                this.columnBillToCity = new global::System.Data.DataColumn("BillToCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToCity);
                this.columnBillToState = new global::System.Data.DataColumn("BillToState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToState);
                this.columnBillToZip = new global::System.Data.DataColumn("BillToZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToZip);
                this.columnBillToCountry = new global::System.Data.DataColumn("BillToCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToCountry);
                this.columnBillToPhone = new global::System.Data.DataColumn("BillToPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToPhone);
                this.columnBillToEmail = new global::System.Data.DataColumn("BillToEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToEmail);
                this.columnShippingTotal = new global::System.Data.DataColumn("ShippingTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShippingTotal);
                this.columnSubTotal = new global::System.Data.DataColumn("SubTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTotal);
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnCustomerFirstName = new global::System.Data.DataColumn("CustomerFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerFirstName);
                this.columnCustomerLastName = new global::System.Data.DataColumn("CustomerLastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerLastName);
                this.columnCustomerEmail = new global::System.Data.DataColumn("CustomerEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerEmail);
                this.columnCustomerPhone = new global::System.Data.DataColumn("CustomerPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerPhone);
                this.columnStatusFilter = new global::System.Data.DataColumn("StatusFilter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusFilter);
                this.columnProductSummary = new global::System.Data.DataColumn("ProductSummary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductSummary);
                this.columnIsMembership = new global::System.Data.DataColumn("IsMembership", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsMembership);
                this.columnIsInView = new global::System.Data.DataColumn("IsInView", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsInView);
                this.columnidPickupLocation = new global::System.Data.DataColumn("idPickupLocation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPickupLocation);
                this.columnLocationName = new global::System.Data.DataColumn("LocationName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationName);
                this.columnLocationContact = new global::System.Data.DataColumn("LocationContact", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationContact);
                this.columnLocationStreet = new global::System.Data.DataColumn("LocationStreet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationStreet);
                this.columnLocationCity = new global::System.Data.DataColumn("LocationCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationCity);
                this.columnLocationStateProvince = new global::System.Data.DataColumn("LocationStateProvince", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationStateProvince);
                this.columnLocationPostalCode = new global::System.Data.DataColumn("LocationPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationPostalCode);
                this.columnLocationCountry = new global::System.Data.DataColumn("LocationCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationCountry);
                this.columnLocationPhone = new global::System.Data.DataColumn("LocationPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationPhone);
                this.columnLocationEmail = new global::System.Data.DataColumn("LocationEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationEmail);
                this.columnRetailerName = new global::System.Data.DataColumn("RetailerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailerName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderKey1", new global::System.Data.DataColumn[] {
                                this.columnidOrder}, true));
                this.columnidOrder.AutoIncrement = true;
                this.columnidOrder.AutoIncrementSeed = -1;
                this.columnidOrder.AutoIncrementStep = -1;
                this.columnidOrder.AllowDBNull = false;
                this.columnidOrder.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow NewOrderRow() {
                return ((OrderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderRow(OrderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class OrderLineItemDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidOrderLineItem;
            
            private global::System.Data.DataColumn columnidOrder;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnidMembershipPlan;
            
            private global::System.Data.DataColumn columnidPurchasePlan;
            
            private global::System.Data.DataColumn columnProductDefinition;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnUnitPrice;
            
            private global::System.Data.DataColumn columnTotal;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemDataTable() {
                this.TableName = "OrderLineItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderLineItemDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderLineItemDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderLineItemColumn {
                get {
                    return this.columnidOrderLineItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderColumn {
                get {
                    return this.columnidOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idMembershipPlanColumn {
                get {
                    return this.columnidMembershipPlan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPurchasePlanColumn {
                get {
                    return this.columnidPurchasePlan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductDefinitionColumn {
                get {
                    return this.columnProductDefinition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitPriceColumn {
                get {
                    return this.columnUnitPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalColumn {
                get {
                    return this.columnTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow this[int index] {
                get {
                    return ((OrderLineItemRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderLineItemRow(OrderLineItemRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow AddOrderLineItemRow(OrderRow parentOrderRowByOrderOrderLineItem, int idProduct, int idMembershipPlan, int idPurchasePlan, string ProductDefinition, int Quantity, decimal UnitPrice, decimal Total, int Status, global::System.DateTime DateCreated, global::System.DateTime DateModified) {
                OrderLineItemRow rowOrderLineItemRow = ((OrderLineItemRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentOrderRowByOrderOrderLineItem[0],
                        idProduct,
                        idMembershipPlan,
                        idPurchasePlan,
                        ProductDefinition,
                        Quantity,
                        UnitPrice,
                        Total,
                        Status,
                        DateCreated,
                        DateModified};
                rowOrderLineItemRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderLineItemRow);
                return rowOrderLineItemRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow FindByidOrderLineItem(int idOrderLineItem) {
                return ((OrderLineItemRow)(this.Rows.Find(new object[] {
                            idOrderLineItem})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderLineItemDataTable cln = ((OrderLineItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderLineItemDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidOrderLineItem = base.Columns["idOrderLineItem"];
                this.columnidOrder = base.Columns["idOrder"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnidMembershipPlan = base.Columns["idMembershipPlan"];
                this.columnidPurchasePlan = base.Columns["idPurchasePlan"];
                this.columnProductDefinition = base.Columns["ProductDefinition"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnTotal = base.Columns["Total"];
                this.columnStatus = base.Columns["Status"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidOrderLineItem = new global::System.Data.DataColumn("idOrderLineItem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrderLineItem);
                this.columnidOrder = new global::System.Data.DataColumn("idOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrder);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnidMembershipPlan = new global::System.Data.DataColumn("idMembershipPlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidMembershipPlan);
                this.columnidPurchasePlan = new global::System.Data.DataColumn("idPurchasePlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPurchasePlan);
                this.columnProductDefinition = new global::System.Data.DataColumn("ProductDefinition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductDefinition);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnUnitPrice = new global::System.Data.DataColumn("UnitPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderLineItemKey1", new global::System.Data.DataColumn[] {
                                this.columnidOrderLineItem}, true));
                this.columnidOrderLineItem.AutoIncrement = true;
                this.columnidOrderLineItem.AutoIncrementSeed = -1;
                this.columnidOrderLineItem.AutoIncrementStep = -1;
                this.columnidOrderLineItem.AllowDBNull = false;
                this.columnidOrderLineItem.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow NewOrderLineItemRow() {
                return ((OrderLineItemRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderLineItemRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderLineItemRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderLineItemRow(OrderLineItemRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class OrderLineItemPhotoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidOrderLineItemPhoto;
            
            private global::System.Data.DataColumn columnidOrderLineItem;
            
            private global::System.Data.DataColumn columnidPhoto;
            
            private global::System.Data.DataColumn columnBorder;
            
            private global::System.Data.DataColumn columnFinish;
            
            private global::System.Data.DataColumn columnCropX;
            
            private global::System.Data.DataColumn columnCropY;
            
            private global::System.Data.DataColumn columnCropWidth;
            
            private global::System.Data.DataColumn columnCropHeight;
            
            private global::System.Data.DataColumn columnDpi;
            
            private global::System.Data.DataColumn columnLocalFileName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoDataTable() {
                this.TableName = "OrderLineItemPhoto";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderLineItemPhotoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderLineItemPhotoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderLineItemPhotoColumn {
                get {
                    return this.columnidOrderLineItemPhoto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderLineItemColumn {
                get {
                    return this.columnidOrderLineItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPhotoColumn {
                get {
                    return this.columnidPhoto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BorderColumn {
                get {
                    return this.columnBorder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinishColumn {
                get {
                    return this.columnFinish;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CropXColumn {
                get {
                    return this.columnCropX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CropYColumn {
                get {
                    return this.columnCropY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CropWidthColumn {
                get {
                    return this.columnCropWidth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CropHeightColumn {
                get {
                    return this.columnCropHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DpiColumn {
                get {
                    return this.columnDpi;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalFileNameColumn {
                get {
                    return this.columnLocalFileName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoRow this[int index] {
                get {
                    return ((OrderLineItemPhotoRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderLineItemPhotoRow(OrderLineItemPhotoRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoRow AddOrderLineItemPhotoRow(OrderLineItemRow parentOrderLineItemRowByOrderLineItemOrderLineItemPhoto, int idPhoto, int Border, int Finish, int CropX, int CropY, int CropWidth, int CropHeight, int Dpi, string LocalFileName) {
                OrderLineItemPhotoRow rowOrderLineItemPhotoRow = ((OrderLineItemPhotoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentOrderLineItemRowByOrderLineItemOrderLineItemPhoto[0],
                        idPhoto,
                        Border,
                        Finish,
                        CropX,
                        CropY,
                        CropWidth,
                        CropHeight,
                        Dpi,
                        LocalFileName};
                rowOrderLineItemPhotoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderLineItemPhotoRow);
                return rowOrderLineItemPhotoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoRow FindByidOrderLineItemPhoto(int idOrderLineItemPhoto) {
                return ((OrderLineItemPhotoRow)(this.Rows.Find(new object[] {
                            idOrderLineItemPhoto})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderLineItemPhotoDataTable cln = ((OrderLineItemPhotoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderLineItemPhotoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidOrderLineItemPhoto = base.Columns["idOrderLineItemPhoto"];
                this.columnidOrderLineItem = base.Columns["idOrderLineItem"];
                this.columnidPhoto = base.Columns["idPhoto"];
                this.columnBorder = base.Columns["Border"];
                this.columnFinish = base.Columns["Finish"];
                this.columnCropX = base.Columns["CropX"];
                this.columnCropY = base.Columns["CropY"];
                this.columnCropWidth = base.Columns["CropWidth"];
                this.columnCropHeight = base.Columns["CropHeight"];
                this.columnDpi = base.Columns["Dpi"];
                this.columnLocalFileName = base.Columns["LocalFileName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidOrderLineItemPhoto = new global::System.Data.DataColumn("idOrderLineItemPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrderLineItemPhoto);
                this.columnidOrderLineItem = new global::System.Data.DataColumn("idOrderLineItem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrderLineItem);
                this.columnidPhoto = new global::System.Data.DataColumn("idPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPhoto);
                this.columnBorder = new global::System.Data.DataColumn("Border", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBorder);
                this.columnFinish = new global::System.Data.DataColumn("Finish", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinish);
                this.columnCropX = new global::System.Data.DataColumn("CropX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCropX);
                this.columnCropY = new global::System.Data.DataColumn("CropY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCropY);
                this.columnCropWidth = new global::System.Data.DataColumn("CropWidth", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCropWidth);
                this.columnCropHeight = new global::System.Data.DataColumn("CropHeight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCropHeight);
                this.columnDpi = new global::System.Data.DataColumn("Dpi", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDpi);
                this.columnLocalFileName = new global::System.Data.DataColumn("LocalFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalFileName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderLineItemPhotoKey1", new global::System.Data.DataColumn[] {
                                this.columnidOrderLineItemPhoto}, true));
                this.columnidOrderLineItemPhoto.AutoIncrement = true;
                this.columnidOrderLineItemPhoto.AutoIncrementSeed = -1;
                this.columnidOrderLineItemPhoto.AutoIncrementStep = -1;
                this.columnidOrderLineItemPhoto.AllowDBNull = false;
                this.columnidOrderLineItemPhoto.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoRow NewOrderLineItemPhotoRow() {
                return ((OrderLineItemPhotoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderLineItemPhotoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderLineItemPhotoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderLineItemPhotoRow(OrderLineItemPhotoRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class OrderPaymentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidOrderPayment;
            
            private global::System.Data.DataColumn columnidOrder;
            
            private global::System.Data.DataColumn columnAmount;
            
            private global::System.Data.DataColumn columnAuthCode;
            
            private global::System.Data.DataColumn columnAvsCode;
            
            private global::System.Data.DataColumn columnErrorCode;
            
            private global::System.Data.DataColumn columnErrorMessage;
            
            private global::System.Data.DataColumn columnTransactionId;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentDataTable() {
                this.TableName = "OrderPayment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderPaymentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderPaymentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderPaymentColumn {
                get {
                    return this.columnidOrderPayment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderColumn {
                get {
                    return this.columnidOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuthCodeColumn {
                get {
                    return this.columnAuthCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AvsCodeColumn {
                get {
                    return this.columnAvsCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorCodeColumn {
                get {
                    return this.columnErrorCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ErrorMessageColumn {
                get {
                    return this.columnErrorMessage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransactionIdColumn {
                get {
                    return this.columnTransactionId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentRow this[int index] {
                get {
                    return ((OrderPaymentRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderPaymentRow(OrderPaymentRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentRow AddOrderPaymentRow(OrderRow parentOrderRowByOrderOrderPayment, decimal Amount, string AuthCode, string AvsCode, string ErrorCode, string ErrorMessage, string TransactionId, int Status, global::System.DateTime DateCreated) {
                OrderPaymentRow rowOrderPaymentRow = ((OrderPaymentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentOrderRowByOrderOrderPayment[0],
                        Amount,
                        AuthCode,
                        AvsCode,
                        ErrorCode,
                        ErrorMessage,
                        TransactionId,
                        Status,
                        DateCreated};
                rowOrderPaymentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderPaymentRow);
                return rowOrderPaymentRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentRow FindByidOrderPayment(int idOrderPayment) {
                return ((OrderPaymentRow)(this.Rows.Find(new object[] {
                            idOrderPayment})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderPaymentDataTable cln = ((OrderPaymentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderPaymentDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidOrderPayment = base.Columns["idOrderPayment"];
                this.columnidOrder = base.Columns["idOrder"];
                this.columnAmount = base.Columns["Amount"];
                this.columnAuthCode = base.Columns["AuthCode"];
                this.columnAvsCode = base.Columns["AvsCode"];
                this.columnErrorCode = base.Columns["ErrorCode"];
                this.columnErrorMessage = base.Columns["ErrorMessage"];
                this.columnTransactionId = base.Columns["TransactionId"];
                this.columnStatus = base.Columns["Status"];
                this.columnDateCreated = base.Columns["DateCreated"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidOrderPayment = new global::System.Data.DataColumn("idOrderPayment", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrderPayment);
                this.columnidOrder = new global::System.Data.DataColumn("idOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrder);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnAuthCode = new global::System.Data.DataColumn("AuthCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthCode);
                this.columnAvsCode = new global::System.Data.DataColumn("AvsCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvsCode);
                this.columnErrorCode = new global::System.Data.DataColumn("ErrorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorCode);
                this.columnErrorMessage = new global::System.Data.DataColumn("ErrorMessage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnErrorMessage);
                this.columnTransactionId = new global::System.Data.DataColumn("TransactionId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionId);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderPaymentKey1", new global::System.Data.DataColumn[] {
                                this.columnidOrderPayment}, true));
                this.columnidOrderPayment.AutoIncrement = true;
                this.columnidOrderPayment.AutoIncrementSeed = -1;
                this.columnidOrderPayment.AutoIncrementStep = -1;
                this.columnidOrderPayment.AllowDBNull = false;
                this.columnidOrderPayment.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentRow NewOrderPaymentRow() {
                return ((OrderPaymentRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderPaymentRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderPaymentRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderPaymentRow(OrderPaymentRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class OrderCouponDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidOrderCoupon;
            
            private global::System.Data.DataColumn columnidOrder;
            
            private global::System.Data.DataColumn columnidCoupon;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponDataTable() {
                this.TableName = "OrderCoupon";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderCouponDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderCouponDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderCouponColumn {
                get {
                    return this.columnidOrderCoupon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOrderColumn {
                get {
                    return this.columnidOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idCouponColumn {
                get {
                    return this.columnidCoupon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponRow this[int index] {
                get {
                    return ((OrderCouponRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderCouponRow(OrderCouponRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponRow AddOrderCouponRow(OrderRow parentOrderRowByOrderOrderCoupon, int idCoupon) {
                OrderCouponRow rowOrderCouponRow = ((OrderCouponRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentOrderRowByOrderOrderCoupon[0],
                        idCoupon};
                rowOrderCouponRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderCouponRow);
                return rowOrderCouponRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponRow FindByidOrderCoupon(int idOrderCoupon) {
                return ((OrderCouponRow)(this.Rows.Find(new object[] {
                            idOrderCoupon})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderCouponDataTable cln = ((OrderCouponDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderCouponDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidOrderCoupon = base.Columns["idOrderCoupon"];
                this.columnidOrder = base.Columns["idOrder"];
                this.columnidCoupon = base.Columns["idCoupon"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidOrderCoupon = new global::System.Data.DataColumn("idOrderCoupon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrderCoupon);
                this.columnidOrder = new global::System.Data.DataColumn("idOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOrder);
                this.columnidCoupon = new global::System.Data.DataColumn("idCoupon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCoupon);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderCouponKey1", new global::System.Data.DataColumn[] {
                                this.columnidOrderCoupon}, true));
                this.columnidOrderCoupon.AutoIncrement = true;
                this.columnidOrderCoupon.AutoIncrementSeed = -1;
                this.columnidOrderCoupon.AutoIncrementStep = -1;
                this.columnidOrderCoupon.AllowDBNull = false;
                this.columnidOrderCoupon.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponRow NewOrderCouponRow() {
                return ((OrderCouponRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderCouponRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderCouponRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderCouponRow(OrderCouponRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrderRow : global::System.Data.DataRow {
            
            private OrderDataTable tableOrder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder = ((OrderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrder {
                get {
                    return ((int)(this[this.tableOrder.idOrderColumn]));
                }
                set {
                    this[this.tableOrder.idOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    try {
                        return ((int)(this[this.tableOrder.idDealerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idDealer\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.idDealerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPerson {
                get {
                    try {
                        return ((int)(this[this.tableOrder.idPersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPerson\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.idPersonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPickupLocation {
                get {
                    try {
                        return ((int)(this[this.tableOrder.idPickupLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPickupLocation\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.idPickupLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomerFirstNameNull() {
                this[this.tableOrder.CustomerFirstNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow[] GetOrderLineItemRows() {
                if ((this.Table.ChildRelations["OrderOrderLineItem"] == null)) {
                    return new OrderLineItemRow[0];
                }
                else {
                    return ((OrderLineItemRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderLineItem"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderPaymentRow[] GetOrderPaymentRows() {
                if ((this.Table.ChildRelations["OrderOrderPayment"] == null)) {
                    return new OrderPaymentRow[0];
                }
                else {
                    return ((OrderPaymentRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderPayment"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderCouponRow[] GetOrderCouponRows() {
                if ((this.Table.ChildRelations["OrderOrderCoupon"] == null)) {
                    return new OrderCouponRow[0];
                }
                else {
                    return ((OrderCouponRow[])(base.GetChildRows(this.Table.ChildRelations["OrderOrderCoupon"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class OrderLineItemRow : global::System.Data.DataRow {
            
            private OrderLineItemDataTable tableOrderLineItem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderLineItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderLineItem = ((OrderLineItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrderLineItem {
                get {
                    return ((int)(this[this.tableOrderLineItem.idOrderLineItemColumn]));
                }
                set {
                    this[this.tableOrderLineItem.idOrderLineItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrder {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.idOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idOrder\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.idOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idMembershipPlan {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.idMembershipPlanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idMembershipPlan\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.idMembershipPlanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPurchasePlan {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.idPurchasePlanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPurchasePlan\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.idPurchasePlanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductDefinition {
                get {
                    try {
                        return ((string)(this[this.tableOrderLineItem.ProductDefinitionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductDefinition\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.ProductDefinitionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quantity {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.QuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quantity\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.QuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal UnitPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderLineItem.UnitPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnitPrice\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.UnitPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Total {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderLineItem.TotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Total\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItem.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderLineItem.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderLineItem.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'OrderLineItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItem.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow OrderRow {
                get {
                    return ((OrderRow)(this.GetParentRow(this.Table.ParentRelations["OrderOrderLineItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderOrderLineItem"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidProductNull() {
                return this.IsNull(this.tableOrderLineItem.idProductColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidProductNull() {
                this[this.tableOrderLineItem.idProductColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidMembershipPlanNull() {
                return this.IsNull(this.tableOrderLineItem.idMembershipPlanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidMembershipPlanNull() {
                this[this.tableOrderLineItem.idMembershipPlanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidPurchasePlanNull() {
                return this.IsNull(this.tableOrderLineItem.idPurchasePlanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidPurchasePlanNull() {
                this[this.tableOrderLineItem.idPurchasePlanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemPhotoRow[] GetOrderLineItemPhotoRows() {
                if ((this.Table.ChildRelations["OrderLineItemOrderLineItemPhoto"] == null)) {
                    return new OrderLineItemPhotoRow[0];
                }
                else {
                    return ((OrderLineItemPhotoRow[])(base.GetChildRows(this.Table.ChildRelations["OrderLineItemOrderLineItemPhoto"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class OrderLineItemPhotoRow : global::System.Data.DataRow {
            
            private OrderLineItemPhotoDataTable tableOrderLineItemPhoto;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderLineItemPhotoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderLineItemPhoto = ((OrderLineItemPhotoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrderLineItemPhoto {
                get {
                    return ((int)(this[this.tableOrderLineItemPhoto.idOrderLineItemPhotoColumn]));
                }
                set {
                    this[this.tableOrderLineItemPhoto.idOrderLineItemPhotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrderLineItem {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.idOrderLineItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idOrderLineItem\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.idOrderLineItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPhoto {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.idPhotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPhoto\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.idPhotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Border {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.BorderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Border\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.BorderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Finish {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.FinishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Finish\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.FinishColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CropX {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.CropXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CropX\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.CropXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CropY {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.CropYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CropY\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.CropYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CropWidth {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.CropWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CropWidth\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.CropWidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CropHeight {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.CropHeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CropHeight\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.CropHeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Dpi {
                get {
                    try {
                        return ((int)(this[this.tableOrderLineItemPhoto.DpiColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dpi\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.DpiColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LocalFileName {
                get {
                    try {
                        return ((string)(this[this.tableOrderLineItemPhoto.LocalFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocalFileName\' in table \'OrderLineItemPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderLineItemPhoto.LocalFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderLineItemRow OrderLineItemRow {
                get {
                    return ((OrderLineItemRow)(this.GetParentRow(this.Table.ParentRelations["OrderLineItemOrderLineItemPhoto"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderLineItemOrderLineItemPhoto"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class OrderPaymentRow : global::System.Data.DataRow {
            
            private OrderPaymentDataTable tableOrderPayment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderPaymentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderPayment = ((OrderPaymentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrderPayment {
                get {
                    return ((int)(this[this.tableOrderPayment.idOrderPaymentColumn]));
                }
                set {
                    this[this.tableOrderPayment.idOrderPaymentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrder {
                get {
                    try {
                        return ((int)(this[this.tableOrderPayment.idOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idOrder\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.idOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Amount {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderPayment.AmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Amount\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuthCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderPayment.AuthCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuthCode\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.AuthCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AvsCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderPayment.AvsCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AvsCode\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.AvsCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ErrorCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderPayment.ErrorCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorCode\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.ErrorCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ErrorMessage {
                get {
                    try {
                        return ((string)(this[this.tableOrderPayment.ErrorMessageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ErrorMessage\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.ErrorMessageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransactionId {
                get {
                    try {
                        return ((string)(this[this.tableOrderPayment.TransactionIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TransactionId\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.TransactionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Status {
                get {
                    try {
                        return ((int)(this[this.tableOrderPayment.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderPayment.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'OrderPayment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderPayment.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow OrderRow {
                get {
                    return ((OrderRow)(this.GetParentRow(this.Table.ParentRelations["OrderOrderPayment"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderOrderPayment"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class OrderCouponRow : global::System.Data.DataRow {
            
            private OrderCouponDataTable tableOrderCoupon;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderCouponRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderCoupon = ((OrderCouponDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrderCoupon {
                get {
                    return ((int)(this[this.tableOrderCoupon.idOrderCouponColumn]));
                }
                set {
                    this[this.tableOrderCoupon.idOrderCouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOrder {
                get {
                    try {
                        return ((int)(this[this.tableOrderCoupon.idOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idOrder\' in table \'OrderCoupon\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderCoupon.idOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCoupon {
                get {
                    try {
                        return ((int)(this[this.tableOrderCoupon.idCouponColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCoupon\' in table \'OrderCoupon\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderCoupon.idCouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow OrderRow {
                get {
                    return ((OrderRow)(this.GetParentRow(this.Table.ParentRelations["OrderOrderCoupon"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderOrderCoupon"]);
                }
            }
        }
    }
}
