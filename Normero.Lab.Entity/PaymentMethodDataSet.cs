/*
 * Holds an in-memory set with one table of payment method rows. Each row has an integer key, a
 * dealer id, a name, digit counts for the account number and CCV, and three boolean flags. The
 * set's constructors build the table or restore it from serialized data. InitVars then re-reads
 * table and column references by name so the typed accessors point at the objects actually held in
 * the collections. The cached references must be re-synced after a clone, a deserialization or a
 * table removal, which is why Clone, SchemaChanged and the deserialization paths call InitVars.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("PaymentMethodDataSet")]
    public class PaymentMethodDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named "PaymentMethod", set by InitClass or InitVars. It
        /// becomes null when InitVars finds no table of that name, for example after the table is
        /// removed.
        /// </summary>
        private PaymentMethodDataTable tablePaymentMethod;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override. IncludeSchema is also the value InitClass
        /// assigns, and Clone copies it to the new set.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PaymentMethodDataSet() {
            // InitClass runs between BeginInit and EndInit, so the table and its constraint are
            // added as one initialization batch.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass has added the table. It reacts solely
            // to removals, so later removals re-sync the cached table field.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Passes false to the base so it does not build the schema itself; this body rebuilds it
        /// from the serialized entries, either by binary or by XML schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected PaymentMethodDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary form the base has already restored the tables. Only the set-level
            // field is rebound, with initTable false, because the table's own deserialization
            // constructor already calls its InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // In the XML form the schema travels as a string under the "XmlSchema" entry.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is parsed into a scratch DataSet first. Its
            // PaymentMethod table is wrapped in a typed table, the set-level properties are
            // copied, and Merge with MissingSchemaAction.Add brings in the columns and any other
            // tables. InitVars then binds the fields to the result.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["PaymentMethod"] != null)) {
                    // The copy constructor transfers only the name and table-level settings, not
                    // columns; the columns reach the typed table through the Merge below.
                    base.Tables.Add(new PaymentMethodDataTable(ds.Tables["PaymentMethod"]));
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
                // Otherwise the serialized schema is read directly into this set rather than
                // through a scratch copy.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema exists, because the data needs the columns
            // to land in.
            this.GetSerializationData(info, context);
            // As in the public constructor, the handler is attached last, so the tables added
            // during deserialization are not reported to it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field, so the result reflects the last InitClass or InitVars, not a
        /// fresh lookup in Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaymentMethodDataTable PaymentMethod {
            get {
                return this.tablePaymentMethod;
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
        
        /// <summary>
        /// Hides the base property only to change its designer visibility to Hidden; it still
        /// returns the same collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same purpose as Tables: the base collection with Hidden designer visibility.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Repeats the public constructor's BeginInit, InitClass, EndInit sequence but attaches no
        /// SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// The base copy holds the schema, but the clone's typed fields must be rebound to its own
        /// tables by InitVars. The serialization mode is copied explicitly here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            PaymentMethodDataSet cln = ((PaymentMethodDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the tables out of designer serialization; InitClass recreates them
        /// when an instance is built.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps relations out of designer serialization, matching
        /// ShouldSerializeTables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Default rebinding: the set field and the table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks the table up by name and casts it. If the table is absent the field becomes null
        /// and the column rebinding is skipped. With initTable false only the set-level field is
        /// touched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablePaymentMethod = ((PaymentMethodDataTable)(base.Tables["PaymentMethod"]));
            if ((initTable == true)) {
                if ((this.tablePaymentMethod != null)) {
                    this.tablePaymentMethod.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "PaymentMethodDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/PaymentMethodDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePaymentMethod = new PaymentMethodDataTable();
            base.Tables.Add(this.tablePaymentMethod);
        }
        
        /// <summary>
        /// Only removals matter: the cached table field may now point at a table no longer in
        /// Tables, so it is re-read by name. Adds are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table whose rows are PaymentMethodRow instances. Enumerating it walks Rows, so
        /// each item is a DataRow that can be cast to PaymentMethodRow.
        /// </summary>
        [global::System.Serializable()]
        public class PaymentMethodDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// The column fields cache the DataColumn objects used by the row properties. They are
            /// set by InitClass when the table is built and by InitVars after a clone or
            /// deserialization.
            /// </summary>
            private global::System.Data.DataColumn columnidPaymentMethod;
            
            private global::System.Data.DataColumn columnidDealer;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnAccountNumberDigits;
            
            private global::System.Data.DataColumn columnCcvDigits;
            
            private global::System.Data.DataColumn columnRequireExpiration;
            
            private global::System.Data.DataColumn columnRequireCcv;
            
            private global::System.Data.DataColumn columnValidate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PaymentMethodDataTable() {
                this.TableName = "PaymentMethod";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PaymentMethodDataTable(global::System.Data.DataTable table) {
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
            /// The base restores columns and rows from the serialized data; InitVars then binds the
            /// column fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PaymentMethodDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the cached fields. A field is null when InitVars found
            /// no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPaymentMethodColumn {
                get {
                    return this.columnidPaymentMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccountNumberDigitsColumn {
                get {
                    return this.columnAccountNumberDigits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CcvDigitsColumn {
                get {
                    return this.columnCcvDigits;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequireExpirationColumn {
                get {
                    return this.columnRequireExpiration;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequireCcvColumn {
                get {
                    return this.columnRequireCcv;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidateColumn {
                get {
                    return this.columnValidate;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// An index outside 0 to Count - 1 throws from the Rows collection. The cast assumes
            /// the row was created by this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PaymentMethodRow this[int index] {
                get {
                    return ((PaymentMethodRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPaymentMethodRow(PaymentMethodRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Values are assigned by position through ItemArray, so the array order must match the
            /// column order in InitClass. For example, AddPaymentMethodRow(5, 2, "Card", 16, 3,
            /// true, true, false) gives idPaymentMethod 5, CcvDigits 3 and Validate false. The row
            /// is then added and returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PaymentMethodRow AddPaymentMethodRow(int idPaymentMethod, int idDealer, string Name, int AccountNumberDigits, int CcvDigits, bool RequireExpiration, bool RequireCcv, bool Validate) {
                PaymentMethodRow rowPaymentMethodRow = ((PaymentMethodRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idPaymentMethod,
                        idDealer,
                        Name,
                        AccountNumberDigits,
                        CcvDigits,
                        RequireExpiration,
                        RequireCcv,
                        Validate};
                rowPaymentMethodRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPaymentMethodRow);
                return rowPaymentMethodRow;
            }
            
            /// <summary>
            /// Rows.Find searches the primary key, which is idPaymentMethod because the constraint
            /// in InitClass is created as a primary key. It returns null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PaymentMethodRow FindByidPaymentMethod(int idPaymentMethod) {
                return ((PaymentMethodRow)(this.Rows.Find(new object[] {
                            idPaymentMethod})));
            }
            
            /// <summary>
            /// Enumerates the live Rows collection; changing Rows during enumeration invalidates
            /// the enumerator.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base copy has the same columns but its cached fields are unset; InitVars binds
            /// them on the copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PaymentMethodDataTable cln = ((PaymentMethodDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PaymentMethodDataTable();
            }
            
            /// <summary>
            /// Binds each column field by name; a name missing from Columns leaves that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidPaymentMethod = base.Columns["idPaymentMethod"];
                this.columnidDealer = base.Columns["idDealer"];
                this.columnName = base.Columns["Name"];
                this.columnAccountNumberDigits = base.Columns["AccountNumberDigits"];
                this.columnCcvDigits = base.Columns["CcvDigits"];
                this.columnRequireExpiration = base.Columns["RequireExpiration"];
                this.columnRequireCcv = base.Columns["RequireCcv"];
                this.columnValidate = base.Columns["Validate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidPaymentMethod = new global::System.Data.DataColumn("idPaymentMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPaymentMethod);
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnAccountNumberDigits = new global::System.Data.DataColumn("AccountNumberDigits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountNumberDigits);
                this.columnCcvDigits = new global::System.Data.DataColumn("CcvDigits", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCcvDigits);
                this.columnRequireExpiration = new global::System.Data.DataColumn("RequireExpiration", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequireExpiration);
                this.columnRequireCcv = new global::System.Data.DataColumn("RequireCcv", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequireCcv);
                this.columnValidate = new global::System.Data.DataColumn("Validate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PaymentMethodKey1", new global::System.Data.DataColumn[] {
                                this.columnidPaymentMethod}, true));
                this.columnidPaymentMethod.AllowDBNull = false;
                this.columnidPaymentMethod.Unique = true;
            }
            
            /// <summary>
            /// The new row is detached until passed to AddPaymentMethodRow. Its columns start as
            /// DBNull, since none has a default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PaymentMethodRow NewPaymentMethodRow() {
                return ((PaymentMethodRow)(this.NewRow()));
            }
            
            /// <summary>
            /// NewRow calls this, which is how rows of this table become PaymentMethodRow
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PaymentMethodRow(builder);
            }
            
            /// <summary>
            /// Tells the base which row type this table produces, consistent with
            /// NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PaymentMethodRow);
            }
            
            /// <summary>
            /// Removes the row from the collection outright, unlike DataRow.Delete, which leaves a
            /// row marked deleted for later processing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePaymentMethodRow(PaymentMethodRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PaymentMethodRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table is cached once at construction, so each property reaches its column
            /// without re-reading Table.
            /// </summary>
            private PaymentMethodDataTable tablePaymentMethod;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PaymentMethodRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because rows are created only through this table's
                // NewRowFromBuilder.
                this.tablePaymentMethod = ((PaymentMethodDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull translation here, because the key column rejects DBNull in rows held by
            /// the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPaymentMethod {
                get {
                    return ((int)(this[this.tablePaymentMethod.idPaymentMethodColumn]));
                }
                set {
                    this[this.tablePaymentMethod.idPaymentMethodColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing DBNull to int throws InvalidCastException. It is rethrown as
            /// StrongTypingException with the original as inner exception. Callers can test
            /// row.IsNull(idDealerColumn) first to avoid it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    try {
                        return ((int)(this[this.tablePaymentMethod.idDealerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idDealer\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.idDealerColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to string also throws InvalidCastException, so a null Name surfaces
            /// as StrongTypingException rather than as a null string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablePaymentMethod.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull handling as idDealer; the setter writes through the row indexer, so
            /// column-change events and constraints apply.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AccountNumberDigits {
                get {
                    try {
                        return ((int)(this[this.tablePaymentMethod.AccountNumberDigitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccountNumberDigits\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.AccountNumberDigitsColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull handling as AccountNumberDigits; a stored DBNull is rethrown as
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CcvDigits {
                get {
                    try {
                        return ((int)(this[this.tablePaymentMethod.CcvDigitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CcvDigits\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.CcvDigitsColumn] = value;
                }
            }
            
            /// <summary>
            /// A flag stored as bool. Reading it while the column holds DBNull throws
            /// StrongTypingException rather than returning false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RequireExpiration {
                get {
                    try {
                        return ((bool)(this[this.tablePaymentMethod.RequireExpirationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequireExpiration\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.RequireExpirationColumn] = value;
                }
            }
            
            /// <summary>
            /// Same handling as RequireExpiration: DBNull is reported as StrongTypingException,
            /// never as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RequireCcv {
                get {
                    try {
                        return ((bool)(this[this.tablePaymentMethod.RequireCcvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequireCcv\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.RequireCcvColumn] = value;
                }
            }
            
            /// <summary>
            /// Same handling as the other flags; writing the property stores the bool through the
            /// column indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Validate {
                get {
                    try {
                        return ((bool)(this[this.tablePaymentMethod.ValidateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Validate\' in table \'PaymentMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaymentMethod.ValidateColumn] = value;
                }
            }
        }
    }
}
