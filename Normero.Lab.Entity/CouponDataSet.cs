/*
 * Keeps coupon records in memory as a DataSet with one table under the name "Coupon": an integer
 * key idCoupon plus string Code and Description. The outer set either builds that table on
 * construction or rebuilds it from serialized data. It then keeps the typed field tableCoupon
 * pointing at whatever table currently sits under that name. The nested table caches its three
 * DataColumn objects, and every CouponRow reads and writes through those cached columns. So after
 * any schema rebuild, clone or table removal, InitVars must refresh the cached fields before rows
 * are touched.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("CouponDataSet")]
    public class CouponDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed reference to the table stored as "Coupon". InitClass or InitVars sets it, and it
        /// becomes null once that table is no longer in Tables.
        /// </summary>
        private CouponDataTable tableCoupon;
        
        /// <summary>
        /// Starts as IncludeSchema, so serialization embeds the XML schema unless a caller changes
        /// SchemaSerializationMode. InitClass sets the same value again.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CouponDataSet() {
            // BeginInit/EndInit bracket the schema build. SchemaChanged is subscribed only after
            // InitClass has added the table, so that initial Add never reaches the handler.
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserializing constructor. The base is passed false so it does not construct the schema,
        /// because the code below rebuilds it itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected CouponDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For binary payloads the base constructor has already restored the contents.
            // InitVars(false) then only picks up the table reference, since the table's own
            // deserializing constructor rebinds its columns.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For XML payloads the schema comes back as a string stored under "XmlSchema".
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema case: the schema is parsed into a scratch DataSet first. The Coupon
            // table is then recreated as a CouponDataTable through the copy constructor, which
            // takes only table-level settings and no columns.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Coupon"] != null)) {
                    base.Tables.Add(new CouponDataTable(ds.Tables["Coupon"]));
                }
                // Set-level settings are copied from the parsed schema so this instance matches
                // what was serialized.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add brings the columns and constraints from the
                // scratch set into the typed table. InitVars then binds the column fields, which
                // would otherwise stay null and break every row accessor.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Other modes read the schema string directly into this instance rather than
                // through a scratch DataSet.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Rows are loaded only after the schema is in place, because they need the columns to
            // land in.
            this.GetSerializationData(info, context);
            // Subscribed last, so the table added while rebuilding does not trigger InitVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field, not a fresh lookup, so it reflects the last InitClass or
        /// InitVars and is null after the table is removed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CouponDataTable Coupon {
            get {
                return this.tableCoupon;
            }
        }
        
        /// <summary>
        /// Kept in this class's own field, which is why Clone copies it by hand.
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
        /// Hidden from designer serialization; it returns the same collection as base.Tables.
        /// </summary>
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
            CouponDataSet cln = ((CouponDataSet)(base.Clone()));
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
            this.tableCoupon = ((CouponDataTable)(base.Tables["Coupon"]));
            if ((initTable == true)) {
                if ((this.tableCoupon != null)) {
                    this.tableCoupon.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "CouponDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/CouponDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCoupon = new CouponDataTable();
            base.Tables.Add(this.tableCoupon);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table. Its column fields are cached so row properties avoid a name lookup on each
        /// access.
        /// </summary>
        [global::System.Serializable()]
        public class CouponDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidCoupon;
            
            private global::System.Data.DataColumn columnCode;
            
            private global::System.Data.DataColumn columnDescription;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CouponDataTable() {
                // TableName is set before InitClass so the columns and the key constraint are
                // created on a table that already has its final name.
                this.TableName = "Coupon";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CouponDataTable(global::System.Data.DataTable table) {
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
            protected CouponDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idCouponColumn {
                get {
                    return this.columnidCoupon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CodeColumn {
                get {
                    return this.columnCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public CouponRow this[int index] {
                get {
                    // Zero-based index into Rows. An out-of-range index throws from the row
                    // collection, and the cast holds because NewRowFromBuilder makes every row a
                    // CouponRow.
                    return ((CouponRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCouponRow(CouponRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CouponRow AddCouponRow(int idCoupon, string Code, string Description) {
                // The values must follow the column order set in InitClass. For example,
                // AddCouponRow(5, "SAVE10", "Ten off") gives idCoupon 5, Code "SAVE10" and
                // Description "Ten off". A second call with 5 throws a ConstraintException,
                // because idCoupon is the primary key.
                CouponRow rowCouponRow = ((CouponRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idCoupon,
                        Code,
                        Description};
                rowCouponRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCouponRow);
                return rowCouponRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CouponRow FindByidCoupon(int idCoupon) {
                // Rows.Find works because InitClass made idCoupon the primary key through the
                // constraint's flag. It returns null when no row has that key.
                return ((CouponRow)(this.Rows.Find(new object[] {
                            idCoupon})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Lets foreach walk the rows; items come back as object and need a cast to
                // CouponRow.
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The clone's columns are new objects, so InitVars points the cached fields at
                // them.
                CouponDataTable cln = ((CouponDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Makes copies created by the base DataTable come out as CouponDataTable.
                return new CouponDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Columns are looked up by name; a missing name leaves that field null.
                this.columnidCoupon = base.Columns["idCoupon"];
                this.columnCode = base.Columns["Code"];
                this.columnDescription = base.Columns["Description"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // This column order fixes the ItemArray order used by AddCouponRow.
                this.columnidCoupon = new global::System.Data.DataColumn("idCoupon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCoupon);
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // Passing true makes idCoupon the table's primary key, which FindByidCoupon relies
                // on. The next two lines restate non-null and unique, while Code and Description
                // keep the default that allows DBNull.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CouponKey1", new global::System.Data.DataColumn[] {
                                this.columnidCoupon}, true));
                this.columnidCoupon.AllowDBNull = false;
                this.columnidCoupon.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CouponRow NewCouponRow() {
                // The cast holds because NewRowFromBuilder builds CouponRow instances. The row
                // stays detached until AddCouponRow(row) is called.
                return ((CouponRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Hook used by NewRow, so every row this table creates is a CouponRow.
                return new CouponRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Reports CouponRow as the row type to the base table.
                return typeof(CouponRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCouponRow(CouponRow row) {
                // Rows.Remove takes the row out of the collection rather than only marking it
                // Deleted.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class CouponRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owner table, captured once in the constructor and used by every property to reach
            /// the cached columns.
            /// </summary>
            private CouponDataTable tableCoupon;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CouponRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // this.Table is already set by the builder, so the cast to the typed owner can
                // happen here.
                this.tableCoupon = ((CouponDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCoupon {
                get {
                    // Unlike Code and Description, a failed cast here is not rewrapped, so a
                    // DBNull surfaces as a plain InvalidCastException.
                    return ((int)(this[this.tableCoupon.idCouponColumn]));
                }
                set {
                    this[this.tableCoupon.idCouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Code {
                get {
                    try {
                        // A DBNull value fails the cast to string. The InvalidCastException is
                        // rethrown as a StrongTypingException that names the column and keeps the
                        // original as its inner exception.
                        return ((string)(this[this.tableCoupon.CodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Code\' in table \'Coupon\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoupon.CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        // Callers expecting an empty Description should test
                        // IsNull(DescriptionColumn) first, or catch StrongTypingException.
                        return ((string)(this[this.tableCoupon.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Coupon\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoupon.DescriptionColumn] = value;
                }
            }
        }
    }
}
