/*
 * Keeps dealer application settings in memory as a DataSet with one table under the name
 * "DealerApplication". Its columns are an integer key idApplication, an integer idDealer, six
 * boolean flags and two integer options. The outer set creates that table on construction or
 * rebuilds it from serialized schema and data, and keeps tableDealerApplication pointing at the
 * table currently under that name. The nested table caches its ten DataColumn objects. Each
 * DealerApplicationRow reads and writes through those cached columns, so InitVars must run after
 * every schema rebuild, clone or table removal before rows are used.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("DealerApplicationDataSet")]
    public class DealerApplicationDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed reference to the table under "DealerApplication". InitClass or InitVars sets it,
        /// and it is null whenever no table by that name is in Tables.
        /// </summary>
        private DealerApplicationDataTable tableDealerApplication;
        
        /// <summary>
        /// Defaults to IncludeSchema, so serialized output carries the XML schema unless a caller
        /// changes SchemaSerializationMode.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DealerApplicationDataSet() {
            // The schema is built between BeginInit and EndInit. SchemaChanged is attached after
            // InitClass, so adding the table does not reach the handler.
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserializing constructor. The base is passed false so it skips building the schema,
        /// which the code below reconstructs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DealerApplicationDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payloads were already restored by the base. InitVars(false) only fetches the
            // table reference, because the table's own deserializing constructor binds its
            // columns.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // XML payloads carry the schema as a string under "XmlSchema".
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema case: the schema is parsed into a scratch DataSet, and the
            // DealerApplication table is recreated in typed form. The copy constructor takes
            // table-level settings only, and the columns come through the Merge below.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["DealerApplication"] != null)) {
                    base.Tables.Add(new DealerApplicationDataTable(ds.Tables["DealerApplication"]));
                }
                // The set-level settings of the parsed schema are copied so this instance matches
                // the serialized one.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add makes Merge add the ten columns and the key constraint
                // to the typed table. InitVars then binds the cached column fields, which would
                // otherwise stay null.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Other modes read the schema string straight into this instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Rows are read only after the schema exists, since they need its columns.
            this.GetSerializationData(info, context);
            // Attached last so the table added during the rebuild does not trigger InitVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DealerApplicationDataTable DealerApplication {
            // Returns the cached field, so it is only as current as the last InitVars; null once
            // the table has been removed.
            get {
                return this.tableDealerApplication;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            // Backed by this class's own field, so Clone copies it explicitly.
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
            // Hidden from designer serialization; it is the same collection as base.Tables.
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
            DealerApplicationDataSet cln = ((DealerApplicationDataSet)(base.Clone()));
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
            this.tableDealerApplication = ((DealerApplicationDataTable)(base.Tables["DealerApplication"]));
            if ((initTable == true)) {
                if ((this.tableDealerApplication != null)) {
                    this.tableDealerApplication.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DealerApplicationDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/DealerApplicationDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDealerApplication = new DealerApplicationDataTable();
            base.Tables.Add(this.tableDealerApplication);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table with ten cached column fields that every DealerApplicationRow property reads
        /// through. InitVars must refresh them whenever the columns are replaced.
        /// </summary>
        [global::System.Serializable()]
        public class DealerApplicationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column. The other nine fields follow the same pattern, each holding the
            /// DataColumn of the same name, set by InitClass or InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnidApplication;
            
            private global::System.Data.DataColumn columnidDealer;
            
            private global::System.Data.DataColumn columnAllowOrder;
            
            private global::System.Data.DataColumn columnAllowShare;
            
            private global::System.Data.DataColumn columnEnableStoreLocator;
            
            private global::System.Data.DataColumn columnSpecialInstructionsOption;
            
            private global::System.Data.DataColumn columnPhotoCDOption;
            
            private global::System.Data.DataColumn columnPhotoCDOptionDefaultChoice;
            
            private global::System.Data.DataColumn columnDownsizeOption;
            
            private global::System.Data.DataColumn columnPrePaymentOption;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerApplicationDataTable() {
                // The name is assigned before InitClass so the columns and the key constraint are
                // created on a table that already has its final name.
                this.TableName = "DealerApplication";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerApplicationDataTable(global::System.Data.DataTable table) {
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
            protected DealerApplicationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idApplicationColumn {
                get {
                    // Returns the cached field; null if InitVars ran against a table lacking this
                    // column.
                    return this.columnidApplication;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowOrderColumn {
                get {
                    return this.columnAllowOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowShareColumn {
                get {
                    return this.columnAllowShare;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnableStoreLocatorColumn {
                get {
                    return this.columnEnableStoreLocator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpecialInstructionsOptionColumn {
                get {
                    return this.columnSpecialInstructionsOption;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotoCDOptionColumn {
                get {
                    return this.columnPhotoCDOption;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotoCDOptionDefaultChoiceColumn {
                get {
                    return this.columnPhotoCDOptionDefaultChoice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DownsizeOptionColumn {
                get {
                    return this.columnDownsizeOption;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrePaymentOptionColumn {
                get {
                    return this.columnPrePaymentOption;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Same figure as Rows.Count.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerApplicationRow this[int index] {
                get {
                    // Zero-based index into Rows. Out-of-range values throw from the row
                    // collection, and the cast holds because NewRowFromBuilder only builds
                    // DealerApplicationRow instances.
                    return ((DealerApplicationRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDealerApplicationRow(DealerApplicationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerApplicationRow AddDealerApplicationRow(int idApplication, int idDealer, bool AllowOrder, bool AllowShare, bool EnableStoreLocator, bool SpecialInstructionsOption, bool PhotoCDOption, bool PhotoCDOptionDefaultChoice, int DownsizeOption, int PrePaymentOption) {
                DealerApplicationRow rowDealerApplicationRow = ((DealerApplicationRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idApplication,
                        idDealer,
                        AllowOrder,
                        AllowShare,
                        EnableStoreLocator,
                        SpecialInstructionsOption,
                        PhotoCDOption,
                        PhotoCDOptionDefaultChoice,
                        DownsizeOption,
                        PrePaymentOption};
                rowDealerApplicationRow.ItemArray = columnValuesArray;
                // Adding throws a ConstraintException when idApplication already exists, since it
                // is the primary key.
                this.Rows.Add(rowDealerApplicationRow);
                return rowDealerApplicationRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerApplicationRow FindByidApplication(int idApplication) {
                return ((DealerApplicationRow)(this.Rows.Find(new object[] {
                            idApplication})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The cloned columns are fresh objects, so InitVars must point the cached fields
                // at them.
                DealerApplicationDataTable cln = ((DealerApplicationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DealerApplicationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each field is looked up by column name; a name absent from Columns leaves its
                // field null.
                this.columnidApplication = base.Columns["idApplication"];
                this.columnidDealer = base.Columns["idDealer"];
                this.columnAllowOrder = base.Columns["AllowOrder"];
                this.columnAllowShare = base.Columns["AllowShare"];
                this.columnEnableStoreLocator = base.Columns["EnableStoreLocator"];
                this.columnSpecialInstructionsOption = base.Columns["SpecialInstructionsOption"];
                this.columnPhotoCDOption = base.Columns["PhotoCDOption"];
                this.columnPhotoCDOptionDefaultChoice = base.Columns["PhotoCDOptionDefaultChoice"];
                this.columnDownsizeOption = base.Columns["DownsizeOption"];
                this.columnPrePaymentOption = base.Columns["PrePaymentOption"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Types are fixed here: idApplication, idDealer, DownsizeOption and
                // PrePaymentOption are int, and the six flags in between are bool. This sequence
                // is also the ItemArray order.
                this.columnidApplication = new global::System.Data.DataColumn("idApplication", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidApplication);
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnAllowOrder = new global::System.Data.DataColumn("AllowOrder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowOrder);
                this.columnAllowShare = new global::System.Data.DataColumn("AllowShare", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowShare);
                this.columnEnableStoreLocator = new global::System.Data.DataColumn("EnableStoreLocator", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableStoreLocator);
                this.columnSpecialInstructionsOption = new global::System.Data.DataColumn("SpecialInstructionsOption", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecialInstructionsOption);
                this.columnPhotoCDOption = new global::System.Data.DataColumn("PhotoCDOption", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhotoCDOption);
                this.columnPhotoCDOptionDefaultChoice = new global::System.Data.DataColumn("PhotoCDOptionDefaultChoice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhotoCDOptionDefaultChoice);
                this.columnDownsizeOption = new global::System.Data.DataColumn("DownsizeOption", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDownsizeOption);
                this.columnPrePaymentOption = new global::System.Data.DataColumn("PrePaymentOption", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrePaymentOption);
                // The true argument makes idApplication the primary key, which FindByidApplication
                // uses. The following lines restate non-null and unique, and the other nine
                // columns keep the default that allows DBNull.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DealerApplicationKey1", new global::System.Data.DataColumn[] {
                                this.columnidApplication}, true));
                this.columnidApplication.AllowDBNull = false;
                this.columnidApplication.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerApplicationRow NewDealerApplicationRow() {
                // Returns a detached row; it joins the table only through
                // AddDealerApplicationRow(row).
                return ((DealerApplicationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // NewRow routes through here, which is what makes every row typed.
                return new DealerApplicationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Tells the base table which row type it holds.
                return typeof(DealerApplicationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDealerApplicationRow(DealerApplicationRow row) {
                // Rows.Remove drops the row from the collection instead of only marking it
                // Deleted.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DealerApplicationRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table, captured in the constructor and used by each property to reach its
            /// cached column.
            /// </summary>
            private DealerApplicationDataTable tableDealerApplication;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerApplicationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already attached the row to its table, so this.Table can be cast
                // here.
                this.tableDealerApplication = ((DealerApplicationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idApplication {
                get {
                    // A failed cast here is not rewrapped, unlike the other nine properties, so a
                    // DBNull key shows up as a plain InvalidCastException.
                    return ((int)(this[this.tableDealerApplication.idApplicationColumn]));
                }
                set {
                    this[this.tableDealerApplication.idApplicationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    try {
                        // A DBNull value fails the unboxing cast to int. That InvalidCastException
                        // becomes a StrongTypingException naming idDealer, with the original kept
                        // as inner exception.
                        return ((int)(this[this.tableDealerApplication.idDealerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idDealer\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.idDealerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowOrder {
                get {
                    try {
                        // Unboxing DBNull to bool fails the same way. Test
                        // IsNull(AllowOrderColumn) before reading a row where the flag may be
                        // unset.
                        return ((bool)(this[this.tableDealerApplication.AllowOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowOrder\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.AllowOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowShare {
                get {
                    try {
                        // Same wrapping as the other flags. A freshly created row with no value
                        // set reads as DBNull here and throws.
                        return ((bool)(this[this.tableDealerApplication.AllowShareColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowShare\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.AllowShareColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool EnableStoreLocator {
                get {
                    try {
                        // Reading throws StrongTypingException for DBNull, so a false value and an
                        // unset value are never confused.
                        return ((bool)(this[this.tableDealerApplication.EnableStoreLocatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EnableStoreLocator\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.EnableStoreLocatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SpecialInstructionsOption {
                get {
                    try {
                        // The setter stores the bool directly; only the getter translates a DBNull
                        // failure.
                        return ((bool)(this[this.tableDealerApplication.SpecialInstructionsOptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpecialInstructionsOption\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.SpecialInstructionsOptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PhotoCDOption {
                get {
                    try {
                        // DBNull makes this getter throw a StrongTypingException rather than
                        // return a default.
                        return ((bool)(this[this.tableDealerApplication.PhotoCDOptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotoCDOption\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.PhotoCDOptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PhotoCDOptionDefaultChoice {
                get {
                    try {
                        // Read independently of PhotoCDOption; nothing here ties the two flags
                        // together.
                        return ((bool)(this[this.tableDealerApplication.PhotoCDOptionDefaultChoiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotoCDOptionDefaultChoice\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.PhotoCDOptionDefaultChoiceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DownsizeOption {
                get {
                    try {
                        // Integer option; a DBNull value throws StrongTypingException instead of
                        // yielding zero.
                        return ((int)(this[this.tableDealerApplication.DownsizeOptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DownsizeOption\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.DownsizeOptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrePaymentOption {
                get {
                    try {
                        // Same DBNull handling as DownsizeOption. Any int the caller assigns is
                        // stored, because no range is enforced in this class.
                        return ((int)(this[this.tableDealerApplication.PrePaymentOptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrePaymentOption\' in table \'DealerApplication\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerApplication.PrePaymentOptionColumn] = value;
                }
            }
        }
    }
}
