/*
 * Holds membership plan records in memory as a strongly typed ADO.NET DataSet with one table of
 * eleven columns, keyed by the integer idMembershipPlan. MembershipPlanDataSet creates and owns
 * the table. MembershipPlanDataTable defines the columns and caches a DataColumn reference for
 * each, and MembershipPlanRow reads and writes fields through those cached columns with casts. The
 * cached references are the dataset's table field, the table's column fields and each row's table
 * field. They must be refreshed through InitVars whenever the underlying collections are rebuilt,
 * as happens after cloning, after deserialization and after a table is removed. Serialization
 * supports a binary form and a form carrying an XML schema string.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("MembershipPlanDataSet")]
    public class MembershipPlanDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table stored in Tables under "MembershipPlan". The
        /// MembershipPlan property returns it without a lookup, so InitVars must refresh it
        /// whenever Tables changes. It is null once that table has been removed.
        /// </summary>
        private MembershipPlanDataTable tableMembershipPlan;
        
        /// <summary>
        /// Backing value for the SchemaSerializationMode override. It starts as IncludeSchema and
        /// InitClass sets it to that again, so a new instance serializes its schema until a caller
        /// changes the mode.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MembershipPlanDataSet() {
            // BeginInit and EndInit bracket the schema build. The schema-change handler is
            // attached only after InitClass, so adding the table here never triggers it.
            this.BeginInit();
            this.InitClass();
            // One handler serves both the table and relation collections, and it reacts only to
            // removals (see SchemaChanged).
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. Passing false to the base skips building the schema there,
        /// so this body decides how to restore it from the serialized data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MembershipPlanDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary-serialized data already holds typed table objects whose own deserialization
            // constructor binds their columns. Only the dataset's table field is rebound, with
            // InitVars(false), before returning early.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // In the other formats the schema travels as an XML schema string stored under the
            // "XmlSchema" key.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first read into a scratch DataSet. An empty typed
            // MembershipPlanDataTable with the same name is added, so Merge with
            // MissingSchemaAction.Add fills in that typed table's columns and constraints instead
            // of creating a plain DataTable. The dataset-level settings are copied across before
            // the merge.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["MembershipPlan"] != null)) {
                    base.Tables.Add(new MembershipPlanDataTable(ds.Tables["MembershipPlan"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the table field, and then that table's column fields, to the columns Merge
                // has just added.
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema string is read straight into this instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data into the schema now in place. The handlers are
            // attached afterwards, so restoring the schema never calls SchemaChanged.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the single table. It is hidden from the property browser, and Content
        /// visibility makes designers persist the table's contents rather than the reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MembershipPlanDataTable MembershipPlan {
            get {
                return this.tableMembershipPlan;
            }
        }
        
        /// <summary>
        /// Keeps the mode in this instance's own field, which is why Clone has to copy it
        /// explicitly.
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
        /// Re-declared with Hidden visibility so designers do not persist the collections through
        /// this property. The values returned are the base collections unchanged.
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
        
        /// <summary>
        /// Hook the base DataSet calls to build a derived instance's schema. It repeats the
        /// constructor's InitClass but attaches no SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // After the base copies the schema, InitVars points the clone's typed table and column
            // fields at the clone's own objects. This way no typed accessor on the clone reaches
            // into this instance.
            MembershipPlanDataSet cln = ((MembershipPlanDataSet)(base.Clone()));
            cln.InitVars();
            // Copied by hand because the mode lives in this class's own field, which would
            // otherwise start at IncludeSchema in the clone.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false here and for Relations stops designer serialization of the collections.
        /// The schema is rebuilt by InitClass instead.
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
        /// Shorthand that rebinds both the table field and that table's cached column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The name lookup returns null when no such table exists, leaving the field null. The
            // cast requires any table with this name to be a MembershipPlanDataTable.
            this.tableMembershipPlan = ((MembershipPlanDataTable)(base.Tables["MembershipPlan"]));
            // InitVars(false) is used after binary deserialization, where the table has already
            // bound its own columns.
            if ((initTable == true)) {
                if ((this.tableMembershipPlan != null)) {
                    this.tableMembershipPlan.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Sets the dataset's name, XML prefix and namespace, and turns on constraint checking
            // so the unique key is enforced. It then creates the one table and registers it in
            // Tables.
            this.DataSetName = "MembershipPlanDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/MembershipPlanDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableMembershipPlan = new MembershipPlanDataTable();
            base.Tables.Add(this.tableMembershipPlan);
        }
        
        /// <summary>
        /// Re-runs InitVars after any table or relation is removed, so removing "MembershipPlan"
        /// sets the typed field to null instead of leaving it on a detached table. Additions are
        /// ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table with eleven columns in a fixed order: idMembershipPlan, Name, Description,
        /// Price, MonthDuration, PhotoSizeLimit, AllowPurchase, Public, idCoupon, idDiscount,
        /// idPurchasePlan. Each private field caches one DataColumn so the row properties avoid
        /// lookups by name.
        /// </summary>
        [global::System.Serializable()]
        public class MembershipPlanDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Primary key column, cached like the others and rebound by InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnidMembershipPlan;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnPrice;
            
            private global::System.Data.DataColumn columnMonthDuration;
            
            private global::System.Data.DataColumn columnPhotoSizeLimit;
            
            private global::System.Data.DataColumn columnAllowPurchase;
            
            private global::System.Data.DataColumn columnPublic;
            
            private global::System.Data.DataColumn columnidCoupon;
            
            private global::System.Data.DataColumn columnidDiscount;
            
            private global::System.Data.DataColumn columnidPurchasePlan;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MembershipPlanDataTable() {
                // The dataset's InitVars and its deserialization find this table by this name, so
                // the name must stay "MembershipPlan".
                this.TableName = "MembershipPlan";
                // BeginInit and EndInit bracket the column and constraint setup in InitClass.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MembershipPlanDataTable(global::System.Data.DataTable table) {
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
            /// The base restores columns and rows from the serialized data. InitVars then binds the
            /// cached fields by column name, leaving a field null if its column was not restored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MembershipPlanDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idMembershipPlanColumn {
                get {
                    return this.columnidMembershipPlan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MonthDurationColumn {
                get {
                    return this.columnMonthDuration;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotoSizeLimitColumn {
                get {
                    return this.columnPhotoSizeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowPurchaseColumn {
                get {
                    return this.columnAllowPurchase;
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
            public global::System.Data.DataColumn idDiscountColumn {
                get {
                    return this.columnidDiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPurchasePlanColumn {
                get {
                    return this.columnidPurchasePlan;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, which includes rows marked Deleted until their changes
            /// are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at a zero-based position. An index outside 0 to Count-1 throws from
            /// the Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MembershipPlanRow this[int index] {
                get {
                    return ((MembershipPlanRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adding a row whose idMembershipPlan is already in the table violates the primary key
            /// and throws a ConstraintException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMembershipPlanRow(MembershipPlanRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MembershipPlanRow AddMembershipPlanRow(int idMembershipPlan, string Name, string Description, decimal Price, int MonthDuration, long PhotoSizeLimit, bool AllowPurchase, bool Public, int idCoupon, int idDiscount, int idPurchasePlan) {
                MembershipPlanRow rowMembershipPlanRow = ((MembershipPlanRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idMembershipPlan,
                        Name,
                        Description,
                        Price,
                        MonthDuration,
                        PhotoSizeLimit,
                        AllowPurchase,
                        Public,
                        idCoupon,
                        idDiscount,
                        idPurchasePlan};
                rowMembershipPlanRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMembershipPlanRow);
                return rowMembershipPlanRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MembershipPlanRow FindByidMembershipPlan(int idMembershipPlan) {
                return ((MembershipPlanRow)(this.Rows.Find(new object[] {
                            idMembershipPlan})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Enumerates the Rows collection, so each item is a MembershipPlanRow typed as
                // object and callers must cast it.
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The base copies the schema into a new instance obtained from CreateInstance.
                // InitVars then binds that clone's cached column fields to its own columns.
                MembershipPlanDataTable cln = ((MembershipPlanDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone create this typed table rather than a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MembershipPlanDataTable();
            }
            
            /// <summary>
            /// Rebinds every cached column field by name. This is needed whenever Columns was
            /// filled without going through InitClass, as after Clone, Merge or deserialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidMembershipPlan = base.Columns["idMembershipPlan"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnPrice = base.Columns["Price"];
                this.columnMonthDuration = base.Columns["MonthDuration"];
                this.columnPhotoSizeLimit = base.Columns["PhotoSizeLimit"];
                this.columnAllowPurchase = base.Columns["AllowPurchase"];
                this.columnPublic = base.Columns["Public"];
                this.columnidCoupon = base.Columns["idCoupon"];
                this.columnidDiscount = base.Columns["idDiscount"];
                this.columnidPurchasePlan = base.Columns["idPurchasePlan"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Creates the columns in the order that the value array in AddMembershipPlanRow
                // relies on. Each column is mapped as an XML element.
                this.columnidMembershipPlan = new global::System.Data.DataColumn("idMembershipPlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidMembershipPlan);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnMonthDuration = new global::System.Data.DataColumn("MonthDuration", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonthDuration);
                this.columnPhotoSizeLimit = new global::System.Data.DataColumn("PhotoSizeLimit", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhotoSizeLimit);
                this.columnAllowPurchase = new global::System.Data.DataColumn("AllowPurchase", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowPurchase);
                this.columnPublic = new global::System.Data.DataColumn("Public", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPublic);
                this.columnidCoupon = new global::System.Data.DataColumn("idCoupon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCoupon);
                this.columnidDiscount = new global::System.Data.DataColumn("idDiscount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDiscount);
                this.columnidPurchasePlan = new global::System.Data.DataColumn("idPurchasePlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPurchasePlan);
                // The true flag makes this unique constraint the table's primary key, which
                // Rows.Find and FindByidMembershipPlan depend on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MembershipPlanKey1", new global::System.Data.DataColumn[] {
                                this.columnidMembershipPlan}, true));
                // The key column rejects DBNull, which is why its row property has no catch block,
                // unlike the other properties.
                this.columnidMembershipPlan.AllowDBNull = false;
                this.columnidMembershipPlan.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MembershipPlanRow NewMembershipPlanRow() {
                // NewRow builds the row through NewRowFromBuilder, so this cast holds. The row
                // stays detached until it is added to Rows.
                return ((MembershipPlanRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes every row this table creates a MembershipPlanRow, which the casts
                // throughout this table rely on.
                return new MembershipPlanRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Tells the base which row type to use when it creates typed row arrays.
                return typeof(MembershipPlanRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMembershipPlanRow(MembershipPlanRow row) {
                // Removes the row from Rows outright rather than marking it Deleted, so no Deleted
                // state remains for it.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class MembershipPlanRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owner table, cached once in the constructor. Every property reaches its column
            /// through this table's cached DataColumn fields.
            /// </summary>
            private MembershipPlanDataTable tableMembershipPlan;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MembershipPlanRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already attached the row to its table, so the cast holds for
                // rows created by MembershipPlanDataTable.
                this.tableMembershipPlan = ((MembershipPlanDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idMembershipPlan {
                get {
                    return ((int)(this[this.tableMembershipPlan.idMembershipPlanColumn]));
                }
                set {
                    this[this.tableMembershipPlan.idMembershipPlanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    // A DBNull value fails this cast with InvalidCastException, which is rethrown
                    // as a StrongTypingException with the original as its inner exception. Every
                    // property below except the key follows the same pattern.
                    try {
                        return ((string)(this[this.tableMembershipPlan.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableMembershipPlan.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price {
                get {
                    try {
                        // The column is typed decimal, so a stored value is unboxed directly, and
                        // only DBNull makes the cast fail.
                        return ((decimal)(this[this.tableMembershipPlan.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.PriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MonthDuration {
                get {
                    try {
                        return ((int)(this[this.tableMembershipPlan.MonthDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MonthDuration\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.MonthDurationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PhotoSizeLimit {
                get {
                    try {
                        // The column is typed long, so values beyond the int range round-trip
                        // unchanged.
                        return ((long)(this[this.tableMembershipPlan.PhotoSizeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotoSizeLimit\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.PhotoSizeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowPurchase {
                get {
                    try {
                        return ((bool)(this[this.tableMembershipPlan.AllowPurchaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowPurchase\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.AllowPurchaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Public {
                get {
                    try {
                        return ((bool)(this[this.tableMembershipPlan.PublicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Public\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.PublicColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCoupon {
                get {
                    try {
                        // idCoupon, idDiscount and idPurchasePlan are the columns with Is...Null
                        // and Set...Null helpers. Calling IsidCouponNull before reading avoids the
                        // exception a DBNull value raises here.
                        return ((int)(this[this.tableMembershipPlan.idCouponColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCoupon\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.idCouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDiscount {
                get {
                    try {
                        return ((int)(this[this.tableMembershipPlan.idDiscountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idDiscount\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.idDiscountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPurchasePlan {
                get {
                    try {
                        return ((int)(this[this.tableMembershipPlan.idPurchasePlanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPurchasePlan\' in table \'MembershipPlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMembershipPlan.idPurchasePlanColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidCouponNull() {
                // Tests the stored value for DBNull through the cached column. This is also true
                // for a new row whose idCoupon was never assigned, since the column has no default
                // value.
                return this.IsNull(this.tableMembershipPlan.idCouponColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidCouponNull() {
                // Stores DBNull, after which the idCoupon getter throws StrongTypingException
                // until a value is assigned again.
                this[this.tableMembershipPlan.idCouponColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidDiscountNull() {
                // Same DBNull test as IsidCouponNull, applied to the idDiscount column.
                return this.IsNull(this.tableMembershipPlan.idDiscountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidDiscountNull() {
                // After this, reading idDiscount throws StrongTypingException until a value is
                // set.
                this[this.tableMembershipPlan.idDiscountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidPurchasePlanNull() {
                // Same DBNull test, applied to the idPurchasePlan column.
                return this.IsNull(this.tableMembershipPlan.idPurchasePlanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidPurchasePlanNull() {
                // After this, reading idPurchasePlan throws StrongTypingException until a value is
                // set.
                this[this.tableMembershipPlan.idPurchasePlanColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
