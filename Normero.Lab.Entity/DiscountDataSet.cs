/*
 * Holds discount records in memory as one typed table named Discount, whose rows expose each
 * column as a typed property. The outer DataSet creates the table in InitClass and keeps a field
 * pointing to it. InitVars re-reads that field from the Tables collection by name whenever the
 * table may have been replaced, such as after cloning, deserialising or removal. The nested table
 * likewise keeps one field per column and rebinds them by column name in its own InitVars. Rows
 * are made only through NewRowFromBuilder, so every row is a DiscountRow that reads values through
 * the table's column fields.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("DiscountDataSet")]
    public class DiscountDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed handle to the Discount table in base.Tables. It is set by InitClass or InitVars,
        /// and it becomes null once that table is removed, because SchemaChanged re-runs InitVars,
        /// which looks the table up by name.
        /// </summary>
        private DiscountDataTable tableDiscount;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override. The default IncludeSchema makes serialised
        /// data carry the XML schema, which the deserialising constructor then parses to rebuild
        /// the typed table.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the schema inside a BeginInit/EndInit pair. It then hooks SchemaChanged to both
        /// the table and relation collections, so the cached table field follows later removals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DiscountDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            // Subscribed only after InitClass has added the table, so that Add does not reach the
            // handler; the handler ignores additions in any case.
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds the dataset from serialised data. Passing false to the base constructor leaves
        /// schema construction to this body, which takes one of three paths: binary data, an
        /// included schema, or a schema read straight into this instance. The last two then load
        /// row data with GetSerializationData.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DiscountDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary data restores the tables itself, so only the cached field is rebound.
            // InitVars(false) skips the table's column rebinding, because the table's own
            // serialisation constructor already calls its InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels as an XML string stored under the key XmlSchema; both remaining
            // paths parse this same string.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With an included schema, the string is first read into a plain DataSet. Its Discount
            // table can then be recreated as a typed DiscountDataTable instead of arriving as a
            // plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Discount"] != null)) {
                    // The internal copy constructor copies only table-level settings and creates
                    // no columns. The columns arrive through the Merge below, so the Merge must
                    // follow this Add for the typed table to get its schema.
                    base.Tables.Add(new DiscountDataTable(ds.Tables["Discount"]));
                }
                // Copies the dataset-level settings that the plain ReadXmlSchema above set from
                // the schema string onto this instance.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets the merge add the columns, and any other tables,
                // that this instance lacks; preserveChanges is false. InitVars then rebinds the
                // dataset field and the table's column fields to the columns the merge just
                // created.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Otherwise the schema string is read directly into this instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is applied only after the schema exists, since it fills the tables built by
            // whichever branch ran above.
            this.GetSerializationData(info, context);
            // Handlers are attached last, so the table additions made during deserialisation never
            // reach SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached typed table, which is null after the Discount table has been removed
        /// from Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DiscountDataTable Discount {
            get {
                return this.tableDiscount;
            }
        }
        
        /// <summary>
        /// Overrides the base property with a plain backing field; Clone copies this value to the
        /// clone explicitly.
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
        /// Re-exposes base.Tables unchanged, but hides it from designer serialisation;
        /// ShouldSerializeTables likewise reports false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Re-exposes base.Relations unchanged, hidden from designer serialisation the same way as
        /// Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// The base DataSet calls this override when it needs the derived schema set up. It builds
        /// the same Discount table as the public constructor, but without attaching SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone yields a DiscountDataSet with a copied schema and no rows. InitVars then
        /// points the clone's cached field at the clone's own Discount table, not at this
        /// instance's table. The serialisation mode field exists only in this class, so it is
        /// copied across by hand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DiscountDataSet cln = ((DiscountDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Reporting false keeps Tables out of designer serialisation; InitClass recreates the
        /// Discount table on every construction anyway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Rebinds both the dataset's table field and that table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Finds the table by the name Discount and casts it. If no table has that name, the field
        /// becomes null and nothing else runs. If a table of that name is not a DiscountDataTable,
        /// the cast throws InvalidCastException. Passing initTable as false skips rebinding
        /// columns, for tables that have already bound their own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDiscount = ((DiscountDataTable)(base.Tables["Discount"]));
            if ((initTable == true)) {
                if ((this.tableDiscount != null)) {
                    this.tableDiscount.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the dataset identity and turns constraint checking on, which puts the unique key on
        /// idDiscount into force. It then creates the table, caching it in the field before
        /// registering it in Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DiscountDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/DiscountDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDiscount = new DiscountDataTable();
            base.Tables.Add(this.tableDiscount);
        }
        
        /// <summary>
        /// Only removals matter: a removed Discount table would leave tableDiscount stale, so
        /// InitVars re-reads it by name and gets null if it is gone. Additions are ignored, so a
        /// Discount table added later is picked up only when InitVars runs again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed Discount table with seventeen columns keyed by idDiscount. Each column is held in
        /// a field so that row accessors avoid name lookups. Those fields must be rebound with
        /// InitVars whenever the columns are created by something other than InitClass, such as
        /// cloning, merging or deserialising. Enumerating the table yields its rows.
        /// </summary>
        [global::System.Serializable()]
        public class DiscountDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// One field per column, set either when InitClass creates the column or when InitVars
            /// looks it up by name. A field stays null if its column is missing.
            /// </summary>
            private global::System.Data.DataColumn columnidDiscount;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnPublic;
            
            private global::System.Data.DataColumn columnidCoupon;
            
            private global::System.Data.DataColumn columnAnyCondition;
            
            private global::System.Data.DataColumn columnidProductCondition;
            
            private global::System.Data.DataColumn columnQuantityCondition;
            
            private global::System.Data.DataColumn columnAmountCondition;
            
            private global::System.Data.DataColumn columnidProductAward;
            
            private global::System.Data.DataColumn columnQuantityAward;
            
            private global::System.Data.DataColumn columnAwardType;
            
            private global::System.Data.DataColumn columnAmountAward;
            
            private global::System.Data.DataColumn columnPercentAward;
            
            private global::System.Data.DataColumn columnApplyOnGetOnly;
            
            private global::System.Data.DataColumn columnFreeShippingAward;
            
            private global::System.Data.DataColumn columnOrderSubTotalDiscount;
            
            private global::System.Data.DataColumn columnLimit;
            
            /// <summary>
            /// Creates the full schema via InitClass. The name Discount must match the lookup in
            /// DiscountDataSet.InitVars, otherwise the dataset's field would be null after cloning
            /// or deserialising.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DiscountDataTable() {
                this.TableName = "Discount";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from a parsed table and creates no columns. Case
            /// sensitivity, locale and namespace are copied only where the source differs from its
            /// own dataset, so the others follow whichever dataset this table joins. The source
            /// table must belong to a DataSet, because its DataSet property is dereferenced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DiscountDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their ToString names, not as CultureInfo objects.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                // Copying MinimumCapacity keeps the source table's initial row allocation.
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores columns and rows from the serialised data; InitVars
            /// then binds the column fields to those columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DiscountDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns the field bound by InitClass or InitVars. Callers use
            /// these column objects directly, and the row accessors index through them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDiscountColumn {
                get {
                    return this.columnidDiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PublicColumn {
                get {
                    return this.columnPublic;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idCouponColumn {
                get {
                    return this.columnidCoupon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnyConditionColumn {
                get {
                    return this.columnAnyCondition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductConditionColumn {
                get {
                    return this.columnidProductCondition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityConditionColumn {
                get {
                    return this.columnQuantityCondition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountConditionColumn {
                get {
                    return this.columnAmountCondition;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductAwardColumn {
                get {
                    return this.columnidProductAward;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityAwardColumn {
                get {
                    return this.columnQuantityAward;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AwardTypeColumn {
                get {
                    return this.columnAwardType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountAwardColumn {
                get {
                    return this.columnAmountAward;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PercentAwardColumn {
                get {
                    return this.columnPercentAward;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApplyOnGetOnlyColumn {
                get {
                    return this.columnApplyOnGetOnly;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreeShippingAwardColumn {
                get {
                    return this.columnFreeShippingAward;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderSubTotalDiscountColumn {
                get {
                    return this.columnOrderSubTotalDiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LimitColumn {
                get {
                    return this.columnLimit;
                }
            }
            
            /// <summary>
            /// Counts every row in the collection, including rows marked Deleted whose deletion has
            /// not yet been accepted; detached rows are not counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access: Rows throws IndexOutOfRangeException for an index outside 0 to
            /// Count-1. The cast always holds, because NewRowFromBuilder makes every row a
            /// DiscountRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DiscountRow this[int index] {
                get {
                    return ((DiscountRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row created by NewDiscountRow. Rows.Add throws if the row already belongs to
            /// a table, if its idDiscount is null, or if the id repeats an existing key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDiscountRow(DiscountRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row in one call. Values are placed by position, so the argument
            /// order must match the column order in InitClass; for example, the third argument
            /// lands in Public and the seventeenth in Limit. Every argument except Name is a value
            /// type, so nullable columns always get a value here. Rows that need nulls go through
            /// NewDiscountRow and the Set...Null methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DiscountRow AddDiscountRow(int idDiscount, string Name, bool Public, int idCoupon, bool AnyCondition, int idProductCondition, int QuantityCondition, decimal AmountCondition, int idProductAward, int QuantityAward, int AwardType, decimal AmountAward, decimal PercentAward, bool ApplyOnGetOnly, bool FreeShippingAward, bool OrderSubTotalDiscount, int Limit) {
                DiscountRow rowDiscountRow = ((DiscountRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idDiscount,
                        Name,
                        Public,
                        idCoupon,
                        AnyCondition,
                        idProductCondition,
                        QuantityCondition,
                        AmountCondition,
                        idProductAward,
                        QuantityAward,
                        AwardType,
                        AmountAward,
                        PercentAward,
                        ApplyOnGetOnly,
                        FreeShippingAward,
                        OrderSubTotalDiscount,
                        Limit};
                // ItemArray converts each value to its column's type and throws if the array holds
                // more items than the table has columns.
                rowDiscountRow.ItemArray = columnValuesArray;
                // Adding enforces the key. A repeated idDiscount, such as a second row with id 7,
                // throws ConstraintException and leaves the new row detached.
                this.Rows.Add(rowDiscountRow);
                return rowDiscountRow;
            }
            
            /// <summary>
            /// Relies on the primary key set by the DiscountKey1 constraint. FindByidDiscount(7)
            /// returns the row whose idDiscount is 7, or null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DiscountRow FindByidDiscount(int idDiscount) {
                return ((DiscountRow)(this.Rows.Find(new object[] {
                            idDiscount})));
            }
            
            /// <summary>
            /// Yields rows typed as object. Each one is a DiscountRow, so a foreach loop that
            /// declares DiscountRow as its variable type can cast them without failing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// InitVars rebinds the clone's column fields to the clone's own columns by name, so
            /// its typed accessors never point at this table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DiscountDataTable cln = ((DiscountDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes the base class produce a DiscountDataTable, not a plain DataTable, when it
            /// needs a fresh instance of this table, for example during Clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DiscountDataTable();
            }
            
            /// <summary>
            /// Looks up each column by name after something other than InitClass created the
            /// columns. A renamed or absent column leaves its field null, and the matching row
            /// accessor then fails when used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidDiscount = base.Columns["idDiscount"];
                this.columnName = base.Columns["Name"];
                this.columnPublic = base.Columns["Public"];
                this.columnidCoupon = base.Columns["idCoupon"];
                this.columnAnyCondition = base.Columns["AnyCondition"];
                this.columnidProductCondition = base.Columns["idProductCondition"];
                this.columnQuantityCondition = base.Columns["QuantityCondition"];
                this.columnAmountCondition = base.Columns["AmountCondition"];
                this.columnidProductAward = base.Columns["idProductAward"];
                this.columnQuantityAward = base.Columns["QuantityAward"];
                this.columnAwardType = base.Columns["AwardType"];
                this.columnAmountAward = base.Columns["AmountAward"];
                this.columnPercentAward = base.Columns["PercentAward"];
                this.columnApplyOnGetOnly = base.Columns["ApplyOnGetOnly"];
                this.columnFreeShippingAward = base.Columns["FreeShippingAward"];
                this.columnOrderSubTotalDiscount = base.Columns["OrderSubTotalDiscount"];
                this.columnLimit = base.Columns["Limit"];
            }
            
            /// <summary>
            /// Creates the columns in the exact order that AddDiscountRow's positional array relies
            /// on. None has a default value, so every column, idDiscount included, starts as DBNull
            /// in a new row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidDiscount = new global::System.Data.DataColumn("idDiscount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDiscount);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPublic = new global::System.Data.DataColumn("Public", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPublic);
                this.columnidCoupon = new global::System.Data.DataColumn("idCoupon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCoupon);
                this.columnAnyCondition = new global::System.Data.DataColumn("AnyCondition", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnyCondition);
                this.columnidProductCondition = new global::System.Data.DataColumn("idProductCondition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProductCondition);
                this.columnQuantityCondition = new global::System.Data.DataColumn("QuantityCondition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantityCondition);
                this.columnAmountCondition = new global::System.Data.DataColumn("AmountCondition", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountCondition);
                this.columnidProductAward = new global::System.Data.DataColumn("idProductAward", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProductAward);
                this.columnQuantityAward = new global::System.Data.DataColumn("QuantityAward", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantityAward);
                this.columnAwardType = new global::System.Data.DataColumn("AwardType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAwardType);
                this.columnAmountAward = new global::System.Data.DataColumn("AmountAward", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmountAward);
                this.columnPercentAward = new global::System.Data.DataColumn("PercentAward", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPercentAward);
                this.columnApplyOnGetOnly = new global::System.Data.DataColumn("ApplyOnGetOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyOnGetOnly);
                this.columnFreeShippingAward = new global::System.Data.DataColumn("FreeShippingAward", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreeShippingAward);
                this.columnOrderSubTotalDiscount = new global::System.Data.DataColumn("OrderSubTotalDiscount", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderSubTotalDiscount);
                this.columnLimit = new global::System.Data.DataColumn("Limit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLimit);
                // Passing true for isPrimaryKey makes idDiscount the table's primary key, which
                // Rows.Find in FindByidDiscount depends on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DiscountKey1", new global::System.Data.DataColumn[] {
                                this.columnidDiscount}, true));
                // Rejects rows whose id is null or repeats an existing id when they are added to
                // the table.
                this.columnidDiscount.AllowDBNull = false;
                this.columnidDiscount.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with every column set to DBNull. The row joins the table only
            /// when it is passed to AddDiscountRow; idDiscount must be set before then.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DiscountRow NewDiscountRow() {
                return ((DiscountRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates, whether through NewRow, merging or loading, is built
            /// here. This is what makes the DiscountRow casts elsewhere hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DiscountRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row class to use when it creates arrays of rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DiscountRow);
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of marking it
            /// Deleted, so the row does not remain as a pending deletion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDiscountRow(DiscountRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DiscountRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, captured when the row is built. A row stays tied to the table that
            /// created it, so this field never needs rebinding.
            /// </summary>
            private DiscountDataTable tableDiscount;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DiscountRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDiscount = ((DiscountDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the other getters, this one has no try block, so reading a DBNull id on a
            /// new, not-yet-added row raises a plain InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDiscount {
                get {
                    return ((int)(this[this.tableDiscount.idDiscountColumn]));
                }
                set {
                    this[this.tableDiscount.idDiscountColumn] = value;
                }
            }
            
            /// <summary>
            /// Name has no Is/Set null pair of its own; the base IsNull with NameColumn tests it
            /// for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDiscount.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Public {
                get {
                    try {
                        return ((bool)(this[this.tableDiscount.PublicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Public\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.PublicColumn] = value;
                }
            }
            
            /// <summary>
            /// Pairs with IsidCouponNull and SetidCouponNull. After SetidCouponNull, this getter
            /// throws StrongTypingException until a value is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCoupon {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.idCouponColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCoupon\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.idCouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AnyCondition {
                get {
                    try {
                        return ((bool)(this[this.tableDiscount.AnyConditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AnyCondition\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.AnyConditionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProductCondition {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.idProductConditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProductCondition\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.idProductConditionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityCondition {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.QuantityConditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuantityCondition\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.QuantityConditionColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column paired with IsAmountConditionNull. A new row left unset throws here
            /// until a value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AmountCondition {
                get {
                    try {
                        return ((decimal)(this[this.tableDiscount.AmountConditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AmountCondition\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.AmountConditionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProductAward {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.idProductAwardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProductAward\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.idProductAwardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityAward {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.QuantityAwardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuantityAward\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.QuantityAwardColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as a plain int; the shown code gives it no meaning beyond the column value
            /// and no null helper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AwardType {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.AwardTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AwardType\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.AwardTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AmountAward {
                get {
                    try {
                        return ((decimal)(this[this.tableDiscount.AmountAwardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AmountAward\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.AmountAwardColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal column paired with IsPercentAwardNull and SetPercentAwardNull, at the end of
            /// this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PercentAward {
                get {
                    try {
                        return ((decimal)(this[this.tableDiscount.PercentAwardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PercentAward\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.PercentAwardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ApplyOnGetOnly {
                get {
                    try {
                        return ((bool)(this[this.tableDiscount.ApplyOnGetOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ApplyOnGetOnly\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.ApplyOnGetOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FreeShippingAward {
                get {
                    try {
                        return ((bool)(this[this.tableDiscount.FreeShippingAwardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FreeShippingAward\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.FreeShippingAwardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrderSubTotalDiscount {
                get {
                    try {
                        return ((bool)(this[this.tableDiscount.OrderSubTotalDiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OrderSubTotalDiscount\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.OrderSubTotalDiscountColumn] = value;
                }
            }
            
            /// <summary>
            /// Limit has no null helper, like the bool columns, so on a new row left unset this
            /// getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Limit {
                get {
                    try {
                        return ((int)(this[this.tableDiscount.LimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Limit\' in table \'Discount\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDiscount.LimitColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the stored value for DBNull without casting, so it returns true for an unset
            /// column instead of throwing the way the getter does.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidCouponNull() {
                return this.IsNull(this.tableDiscount.idCouponColumn);
            }
            
            /// <summary>
            /// Stores DBNull. The column accepts it, because idDiscount is the only column set to
            /// forbid nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidCouponNull() {
                this[this.tableDiscount.idCouponColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call this before reading idProductCondition on a row whose value may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidProductConditionNull() {
                return this.IsNull(this.tableDiscount.idProductConditionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidProductConditionNull() {
                this[this.tableDiscount.idProductConditionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuantityConditionNull() {
                return this.IsNull(this.tableDiscount.QuantityConditionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuantityConditionNull() {
                this[this.tableDiscount.QuantityConditionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For example, on a fresh row from NewDiscountRow this returns true, because InitClass
            /// gives the column no default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountConditionNull() {
                return this.IsNull(this.tableDiscount.AmountConditionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountConditionNull() {
                this[this.tableDiscount.AmountConditionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same DBNull test as the others, applied to idProductAward.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidProductAwardNull() {
                return this.IsNull(this.tableDiscount.idProductAwardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidProductAwardNull() {
                this[this.tableDiscount.idProductAwardColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests QuantityAward for DBNull before that getter is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuantityAwardNull() {
                return this.IsNull(this.tableDiscount.QuantityAwardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuantityAwardNull() {
                this[this.tableDiscount.QuantityAwardColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests AmountAward for DBNull before that getter is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountAwardNull() {
                return this.IsNull(this.tableDiscount.AmountAwardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountAwardNull() {
                this[this.tableDiscount.AmountAwardColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true until PercentAward is assigned a value, and again after
            /// SetPercentAwardNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPercentAwardNull() {
                return this.IsNull(this.tableDiscount.PercentAwardColumn);
            }
            
            /// <summary>
            /// After this call, IsPercentAwardNull returns true and the PercentAward getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPercentAwardNull() {
                this[this.tableDiscount.PercentAwardColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
