/*
 * Holds purchase plan records in memory as a typed DataSet with one PurchasePlan table of seven
 * columns keyed by idPurchasePlan. The set's constructors build or restore the schema, then bind
 * the private table and column fields that every typed accessor reads. InitVars performs that
 * binding again after cloning, deserialization or removal of a table, so the fields do not keep
 * pointing at objects the set no longer holds. Rows are created through the table's
 * NewRowFromBuilder, so NewRow, Add and Find work with PurchasePlanRow instances, whose properties
 * cast the stored values and turn DBNull reads into StrongTypingException.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("PurchasePlanDataSet")]
    public class PurchasePlanDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the PurchasePlan table; set by InitClass, rebound by InitVars, and
        /// null when the set holds no table of that name.
        /// </summary>
        private PurchasePlanDataTable tablePurchasePlan;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override; IncludeSchema unless changed, and copied
        /// explicitly by Clone because the base class does not see this field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PurchasePlanDataSet() {
            // InitClass runs between BeginInit and EndInit, so the base set treats creating the
            // table and its key as one initialization step.
            this.BeginInit();
            this.InitClass();
            // One handler watches both the table and relation collections; it is subscribed after
            // InitClass, so the initial table add is not reported to it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor; the false argument tells the base not to build the schema
        /// itself, because the branches below do it for each serialization format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected PurchasePlanDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payloads already restore tables in the base constructor, so only the set's
            // table field is bound here; InitVars(false) leaves the column fields to the table's
            // own serialization constructor.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // Non-binary payloads carry the schema as an XML string under the XmlSchema key.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is read into a scratch DataSet first, so that
            // PurchasePlan can be recreated as the typed table instead of a plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["PurchasePlan"] != null)) {
                    // The typed table built here copies only the name and settings of the schema
                    // table, not its columns; the columns arrive through the Merge below.
                    base.Tables.Add(new PurchasePlanDataTable(ds.Tables["PurchasePlan"]));
                }
                // Set-level properties are taken from the scratch set so the restored instance
                // carries the serialized name, namespace, locale and constraint setting.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merging the data-less scratch set copies its schema into this set;
                // MissingSchemaAction.Add creates the columns and constraints the typed table
                // still lacks.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the table field and, through the table's InitVars, its column fields to
                // the merged columns; typed row properties read through those fields.
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema string is read straight into this set.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows, so it has to follow the schema steps that create the
            // tables and columns they fill.
            this.GetSerializationData(info, context);
            // The handler is subscribed only after restoration, so tables added while rebuilding
            // do not reach SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the cached table; null if the table has been removed from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PurchasePlanDataTable PurchasePlan {
            get {
                return this.tablePurchasePlan;
            }
        }
        
        /// <summary>
        /// Overridden so the mode is kept in this class's own field and shown in the property
        /// browser.
        /// </summary>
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
        
        /// <summary>
        /// Hides the base property only to keep it out of designer serialization; it returns the
        /// same collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same pattern as Tables, for the relation collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Base-class hook that builds the schema the same way as the public constructor, without
        /// subscribing SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone copies the schema into a new instance of this type, so the cast holds.
            PurchasePlanDataSet cln = ((PurchasePlanDataSet)(base.Clone()));
            // Binds the clone's cached table and column fields to its own table, which typed
            // accessors on the clone need.
            cln.InitVars();
            // For example, a source set to ExcludeSchema gives a clone that also uses
            // ExcludeSchema instead of the IncludeSchema set by InitClass.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out the table collection,
        /// which InitClass rebuilds on construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same rule for the relation collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Binds both the table field and the table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Looks the table up by name, so the field becomes null when no PurchasePlan table is
            // present.
            this.tablePurchasePlan = ((PurchasePlanDataTable)(base.Tables["PurchasePlan"]));
            // With initTable false the column fields are left for the table to bind itself.
            if ((initTable == true)) {
                if ((this.tablePurchasePlan != null)) {
                    this.tablePurchasePlan.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set-level properties and creates the single typed table; EnforceConstraints
        /// true makes the primary key reject a duplicate idPurchasePlan as rows are added or
        /// changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "PurchasePlanDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/PurchasePlanDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePurchasePlan = new PurchasePlanDataTable();
            base.Tables.Add(this.tablePurchasePlan);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // The handler sees additions and removals in either collection but acts only on
            // removals, rebinding so a removed table stops being cached.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table whose columns come in a fixed order: idPurchasePlan, Name, idProduct,
        /// Quantity, QuantityUsed, ItemPrice, AllowPurchase. AddPurchasePlanRow and the row
        /// properties depend on that order and on the cached column fields.
        /// </summary>
        [global::System.Serializable()]
        public class PurchasePlanDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are bound by InitClass for a new table and by InitVars for a cloned or
            /// restored one.
            /// </summary>
            private global::System.Data.DataColumn columnidPurchasePlan;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnQuantityUsed;
            
            private global::System.Data.DataColumn columnItemPrice;
            
            private global::System.Data.DataColumn columnAllowPurchase;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchasePlanDataTable() {
                // The name is set before InitClass adds the columns and key.
                this.TableName = "PurchasePlan";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Builds an empty typed shell that mirrors a schema table's name and settings, with no
            /// columns until a later Merge. The source table must belong to a DataSet, since its
            /// properties are compared with that set's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PurchasePlanDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are set only when they differ from the
                // source set's values, so otherwise this table keeps inheriting them from the set
                // it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their string names.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base restores columns and rows; InitVars then binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PurchasePlanDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the cached fields, which stay null until InitClass or
            /// InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPurchasePlanColumn {
                get {
                    return this.columnidPurchasePlan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityUsedColumn {
                get {
                    return this.columnQuantityUsed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemPriceColumn {
                get {
                    return this.columnItemPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowPurchaseColumn {
                get {
                    return this.columnAllowPurchase;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count, exposed as a property hidden from the property browser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access in Rows order; an index outside 0 to Count - 1 makes Rows
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchasePlanRow this[int index] {
                get {
                    return ((PurchasePlanRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewPurchasePlanRow; the key constraint rejects a null or repeated
            /// idPurchasePlan.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPurchasePlanRow(PurchasePlanRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call, returning the added row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchasePlanRow AddPurchasePlanRow(int idPurchasePlan, string Name, int idProduct, int Quantity, int QuantityUsed, decimal ItemPrice, bool AllowPurchase) {
                PurchasePlanRow rowPurchasePlanRow = ((PurchasePlanRow)(this.NewRow()));
                // Values are assigned by position, so this array must follow the order in which
                // InitClass adds the columns.
                object[] columnValuesArray = new object[] {
                        idPurchasePlan,
                        Name,
                        idProduct,
                        Quantity,
                        QuantityUsed,
                        ItemPrice,
                        AllowPurchase};
                rowPurchasePlanRow.ItemArray = columnValuesArray;
                // Add enforces the primary key: adding idPurchasePlan 5 twice makes the second
                // call throw ConstraintException, and that second row is not added.
                this.Rows.Add(rowPurchasePlanRow);
                return rowPurchasePlanRow;
            }
            
            /// <summary>
            /// Looks up by the primary key set in InitClass; returns null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchasePlanRow FindByidPurchasePlan(int idPurchasePlan) {
                return ((PurchasePlanRow)(this.Rows.Find(new object[] {
                            idPurchasePlan})));
            }
            
            /// <summary>
            /// Yields the rows as DataRow objects, each castable to PurchasePlanRow because
            /// NewRowFromBuilder creates only that type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Copies the schema only; InitVars binds the clone's column fields to its own
                // columns.
                PurchasePlanDataTable cln = ((PurchasePlanDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations that need a fresh table, such as Clone, create this typed
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchasePlanDataTable();
            }
            
            /// <summary>
            /// Binds columns by name; a column missing from Columns leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidPurchasePlan = base.Columns["idPurchasePlan"];
                this.columnName = base.Columns["Name"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnQuantityUsed = base.Columns["QuantityUsed"];
                this.columnItemPrice = base.Columns["ItemPrice"];
                this.columnAllowPurchase = base.Columns["AllowPurchase"];
            }
            
            /// <summary>
            /// Creates the seven columns in the order AddPurchasePlanRow relies on, then makes
            /// idPurchasePlan the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidPurchasePlan = new global::System.Data.DataColumn("idPurchasePlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPurchasePlan);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnQuantityUsed = new global::System.Data.DataColumn("QuantityUsed", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantityUsed);
                this.columnItemPrice = new global::System.Data.DataColumn("ItemPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemPrice);
                this.columnAllowPurchase = new global::System.Data.DataColumn("AllowPurchase", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowPurchase);
                // The true argument makes this constraint the table's primary key, which Rows.Find
                // needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PurchasePlanKey1", new global::System.Data.DataColumn[] {
                                this.columnidPurchasePlan}, true));
                // Key values may be neither null nor repeated; Unique matches the constraint
                // already added.
                this.columnidPurchasePlan.AllowDBNull = false;
                this.columnidPurchasePlan.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema; it becomes part of the table only
            /// once it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchasePlanRow NewPurchasePlanRow() {
                return ((PurchasePlanRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row the base creates a PurchasePlanRow, which the casts in this class
            /// rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PurchasePlanRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base, which uses it when it builds arrays of
            /// rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PurchasePlanRow);
            }
            
            /// <summary>
            /// Removes the row outright, rather than only marking it deleted as Delete would.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePurchasePlanRow(PurchasePlanRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PurchasePlanRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table cached at construction, so each property can reach the typed column
            /// fields.
            /// </summary>
            private PurchasePlanDataTable tablePurchasePlan;
            
            /// <summary>
            /// Rows are built through the table's NewRowFromBuilder, so Table is a
            /// PurchasePlanDataTable here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PurchasePlanRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePurchasePlan = ((PurchasePlanDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPurchasePlan {
                get {
                    // Unlike the other getters, this one does not wrap a failed cast in
                    // StrongTypingException.
                    return ((int)(this[this.tablePurchasePlan.idPurchasePlanColumn]));
                }
                set {
                    // With EnforceConstraints on, a value already used by another row in the table
                    // throws.
                    this[this.tablePurchasePlan.idPurchasePlanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // A DBNull value fails the cast with InvalidCastException, which is
                        // rethrown as StrongTypingException with the original kept as the inner
                        // exception.
                        return ((string)(this[this.tablePurchasePlan.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        // Same DBNull rule as Name.
                        return ((int)(this[this.tablePurchasePlan.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quantity {
                get {
                    try {
                        // Same DBNull rule as Name.
                        return ((int)(this[this.tablePurchasePlan.QuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quantity\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.QuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityUsed {
                get {
                    try {
                        // Same DBNull rule as Name.
                        return ((int)(this[this.tablePurchasePlan.QuantityUsedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuantityUsed\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.QuantityUsedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ItemPrice {
                get {
                    try {
                        // Same DBNull rule as Name; the column holds decimal values.
                        return ((decimal)(this[this.tablePurchasePlan.ItemPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemPrice\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.ItemPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowPurchase {
                get {
                    try {
                        // Same DBNull rule as Name.
                        return ((bool)(this[this.tablePurchasePlan.AllowPurchaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowPurchase\' in table \'PurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchasePlan.AllowPurchaseColumn] = value;
                }
            }
        }
    }
}
