/*
 * Holds tax rules in memory as a typed DataSet with one table, TaxRule, whose rows carry an
 * integer key, two strings, a double rate and a boolean. The public constructor builds the schema
 * through InitClass. The serialization constructor either rebinds tables restored from binary data
 * or rebuilds them from an embedded XML schema string and then loads the row data. The dataset,
 * the table and every row cache references to the live table and columns, and InitVars must
 * refresh those caches whenever the underlying objects change. This happens after Clone, after
 * deserialization and when a table is removed.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("TaxRuleDataSet")]
    public class TaxRuleDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached typed reference to the table named TaxRule, bound by InitClass or InitVars. It
        /// becomes null if that table is removed, because SchemaChanged then reruns InitVars.
        /// </summary>
        private TaxRuleDataTable tableTaxRule;
        
        /// <summary>
        /// Starts as IncludeSchema, and InitClass sets the same value again. Clone copies it to the
        /// new instance explicitly.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TaxRuleDataSet() {
            // The schema is built between BeginInit and EndInit, so the DataSet treats the table
            // and property setup as one initialization.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass has added the TaxRule table.
            // SchemaChanged reacts only to removals anyway.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Passing false to the base constructor leaves schema construction to the body below,
        /// which handles the binary case and the XML case separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected TaxRuleDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary case the base has already restored the tables, each through
            // TaxRuleDataTable's own serialization constructor, which binds its columns.
            // InitVars(false) therefore only rebinds the table field.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XML path reads the schema text stored under the key "XmlSchema" before any row
            // data is read.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is parsed into a scratch DataSet. Its TaxRule table
            // is wrapped in a typed table that has no columns yet, and the dataset-level settings
            // are copied. Merge with MissingSchemaAction.Add then brings in the columns and
            // constraints, and InitVars binds the fields to them. Without the merge, the typed
            // table would have no columns.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // If the schema has no TaxRule table, none is added, and the TaxRule property
                // stays null after InitVars.
                if ((ds.Tables["TaxRule"] != null)) {
                    base.Tables.Add(new TaxRuleDataTable(ds.Tables["TaxRule"]));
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
                // In any other mode the schema text is read straight into this instance, without
                // the typed wrapping step.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only now, after the schema exists, because the rows need the
            // columns to be in place first.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field. It can be null after the table is removed or when a
        /// deserialized schema lacked the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TaxRuleDataTable TaxRule {
            get {
                return this.tableTaxRule;
            }
        }
        
        /// <summary>
        /// Overridden to keep the mode in this class's own field rather than the base storage.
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
        /// Hides the base property only to change designer serialization visibility. It returns the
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
        /// Same as Tables: the collection is unchanged and only designer visibility differs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the default schema with the same BeginInit, InitClass, EndInit sequence as the
        /// public constructor, but does not attach SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// After base.Clone, InitVars rebinds the clone's cached table and column fields to the
        /// clone's own objects. Without it, the typed accessors of the clone would not point at the
        /// clone's table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            TaxRuleDataSet cln = ((TaxRuleDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps Tables and Relations out of designer serialization, since
        /// InitClass recreates them.
        /// </summary>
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
            this.tableTaxRule = ((TaxRuleDataTable)(base.Tables["TaxRule"]));
            // Column fields are rebound only when asked. The binary deserialization path skips
            // this because the table has already done it itself.
            if ((initTable == true)) {
                if ((this.tableTaxRule != null)) {
                    this.tableTaxRule.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the dataset name, namespace, constraint enforcement and serialization mode, then
        /// creates and registers the single table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "TaxRuleDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/TaxRuleDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableTaxRule = new TaxRuleDataTable();
            base.Tables.Add(this.tableTaxRule);
        }
        
        /// <summary>
        /// Only removals rebind. For example, removing TaxRule from Tables sets the cached field to
        /// null, so the TaxRule property stops returning a detached table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table whose enumeration walks Rows, so a foreach over it yields TaxRuleRow objects
        /// as plain objects.
        /// </summary>
        [global::System.Serializable()]
        public class TaxRuleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column references are cached so row accessors avoid name lookups. InitVars rebinds
            /// them by column name.
            /// </summary>
            private global::System.Data.DataColumn columnidTaxRule;
            
            private global::System.Data.DataColumn columnStates;
            
            private global::System.Data.DataColumn columnZipCodes;
            
            private global::System.Data.DataColumn columnRate;
            
            private global::System.Data.DataColumn columnTaxShipping;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaxRuleDataTable() {
                this.TableName = "TaxRule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings, and no columns or rows; the columns arrive later
            /// through Merge. Case sensitivity, locale and namespace are copied only where they
            /// differ from the source's DataSet. The source table must belong to a DataSet, since
            /// its DataSet property is dereferenced. Locales are compared by their string form.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaxRuleDataTable(global::System.Data.DataTable table) {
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
            
            /// <summary>
            /// The base restores columns and rows, and InitVars then binds the cached fields to the
            /// restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TaxRuleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idTaxRuleColumn {
                get {
                    return this.columnidTaxRule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatesColumn {
                get {
                    return this.columnStates;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZipCodesColumn {
                get {
                    return this.columnZipCodes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxShippingColumn {
                get {
                    return this.columnTaxShipping;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the index. An index outside 0 to Count-1 throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaxRuleRow this[int index] {
                get {
                    return ((TaxRuleRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTaxRuleRow(TaxRuleRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Values are assigned positionally through ItemArray in column order: idTaxRule,
            /// States, ZipCodes, Rate, TaxShipping. Reordering the columns in InitClass would
            /// misassign them. Adding a second row with an existing idTaxRule violates the unique
            /// key and throws on Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaxRuleRow AddTaxRuleRow(int idTaxRule, string States, string ZipCodes, double Rate, bool TaxShipping) {
                TaxRuleRow rowTaxRuleRow = ((TaxRuleRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idTaxRule,
                        States,
                        ZipCodes,
                        Rate,
                        TaxShipping};
                rowTaxRuleRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTaxRuleRow);
                return rowTaxRuleRow;
            }
            
            /// <summary>
            /// Rows.Find searches by the primary key that InitClass sets on idTaxRule. It returns
            /// null when no row has that key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaxRuleRow FindByidTaxRule(int idTaxRule) {
                return ((TaxRuleRow)(this.Rows.Find(new object[] {
                            idTaxRule})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The cloned table gets its column fields rebound to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TaxRuleDataTable cln = ((TaxRuleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base create TaxRuleDataTable instances, for example when cloning, instead
            /// of plain DataTables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TaxRuleDataTable();
            }
            
            /// <summary>
            /// A column missing by name leaves its field null, and any row accessor using that
            /// field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidTaxRule = base.Columns["idTaxRule"];
                this.columnStates = base.Columns["States"];
                this.columnZipCodes = base.Columns["ZipCodes"];
                this.columnRate = base.Columns["Rate"];
                this.columnTaxShipping = base.Columns["TaxShipping"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The columns are added in the order that the five-argument AddTaxRuleRow relies
                // on.
                this.columnidTaxRule = new global::System.Data.DataColumn("idTaxRule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTaxRule);
                this.columnStates = new global::System.Data.DataColumn("States", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStates);
                this.columnZipCodes = new global::System.Data.DataColumn("ZipCodes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZipCodes);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnTaxShipping = new global::System.Data.DataColumn("TaxShipping", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxShipping);
                // The final true makes idTaxRule the primary key, which is what FindByidTaxRule
                // searches. The key column also disallows DBNull and is unique.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TaxRuleKey1", new global::System.Data.DataColumn[] {
                                this.columnidTaxRule}, true));
                this.columnidTaxRule.AllowDBNull = false;
                this.columnidTaxRule.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaxRuleRow NewTaxRuleRow() {
                return ((TaxRuleRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this to build rows, so every row of this table is a TaxRuleRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TaxRuleRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TaxRuleRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTaxRuleRow(TaxRuleRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class TaxRuleRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table is cached at construction so that each accessor can reach the typed
            /// column references.
            /// </summary>
            private TaxRuleDataTable tableTaxRule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaxRuleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTaxRule = ((TaxRuleDataTable)(this.Table));
            }
            
            /// <summary>
            /// There is no DBNull wrapping here. A new row whose key has not been set yet holds
            /// DBNull, and the cast then throws InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idTaxRule {
                get {
                    return ((int)(this[this.tableTaxRule.idTaxRuleColumn]));
                }
                set {
                    this[this.tableTaxRule.idTaxRuleColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading DBNull makes the cast throw, and the error is rethrown as
            /// StrongTypingException. Call IsStatesNull first when the value may be absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string States {
                get {
                    try {
                        return ((string)(this[this.tableTaxRule.StatesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'States\' in table \'TaxRule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaxRule.StatesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZipCodes {
                get {
                    try {
                        return ((string)(this[this.tableTaxRule.ZipCodesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZipCodes\' in table \'TaxRule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaxRule.ZipCodesColumn] = value;
                }
            }
            
            /// <summary>
            /// This row type offers null helpers only for States and ZipCodes. A DBNull Rate is
            /// detected with IsNull(RateColumn), otherwise this getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Rate {
                get {
                    try {
                        return ((double)(this[this.tableTaxRule.RateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Rate\' in table \'TaxRule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaxRule.RateColumn] = value;
                }
            }
            
            /// <summary>
            /// As with Rate, a DBNull value here surfaces as StrongTypingException. Test it with
            /// IsNull(TaxShippingColumn).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TaxShipping {
                get {
                    try {
                        return ((bool)(this[this.tableTaxRule.TaxShippingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxShipping\' in table \'TaxRule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaxRule.TaxShippingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatesNull() {
                return this.IsNull(this.tableTaxRule.StatesColumn);
            }
            
            /// <summary>
            /// Stores DBNull, after which the States getter throws until a string is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatesNull() {
                this[this.tableTaxRule.StatesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipCodesNull() {
                return this.IsNull(this.tableTaxRule.ZipCodesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipCodesNull() {
                // Stores DBNull in ZipCodes, and IsZipCodesNull then returns true.
                this[this.tableTaxRule.ZipCodesColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
