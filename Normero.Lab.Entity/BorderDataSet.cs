/*
 * Holds border records and the categories linked to each border in memory, as one data set with
 * two tables joined by a key relation. Construction builds both tables, their columns and key
 * constraints, then the foreign key and relation that tie each BorderCategory row to a Border row
 * by idBorder. The set, its tables and its rows each cache references to their columns, tables or
 * relation in fields. Every path that can rebuild or replace the schema (deserialization, cloning,
 * removing a table or relation) must call InitVars afterwards so those fields point at the live
 * objects. Typed rows read and write their values through those cached columns.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("BorderDataSet")]
    public class BorderDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named "Border"; set by InitClass and refreshed by
        /// InitVars, and null when no such table is present.
        /// </summary>
        private BorderDataTable tableBorder;
        
        private BorderCategoryDataTable tableBorderCategory;
        
        /// <summary>
        /// Cached relation from Border.idBorder to BorderCategory.idBorder; refreshed by InitVars
        /// and null if the relation has been removed.
        /// </summary>
        private global::System.Data.DataRelation relationBorderBorderCategory;
        
        /// <summary>
        /// Defaults to IncludeSchema so a serialized instance carries its own schema, which the
        /// deserialization constructor can rebuild the typed tables from.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BorderDataSet() {
            // BeginInit/EndInit bracket schema building so the tables, constraints and relation
            // are added as one initialization before any event handling starts.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass, so the tables and relation added
            // during construction do not trigger a refresh of the cached fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor; passing false to the base stops it from building a schema
        /// itself, because each branch below supplies the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected BorderDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For binary data the base has already restored the typed tables, which rebound their
            // own columns through their serialization constructors, so only the set's table and
            // relation fields are refreshed here.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // Any other format stores the schema as an XSD string under the key "XmlSchema", read
            // here before either branch uses it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the stored schema is loaded into a scratch DataSet first so its
            // tables can be wrapped in the typed table classes rather than plain DataTables.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The wrapping constructor copies only the table name and settings; columns and
                // constraints arrive through the Merge below. A table missing from the schema is
                // skipped and its field stays null.
                if ((ds.Tables["Border"] != null)) {
                    base.Tables.Add(new BorderDataTable(ds.Tables["Border"]));
                }
                if ((ds.Tables["BorderCategory"] != null)) {
                    base.Tables.Add(new BorderCategoryDataTable(ds.Tables["BorderCategory"]));
                }
                // Set-level settings are copied from the scratch set so that XML names, locale and
                // case rules match what was serialized.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets the merge add the scratch set's columns,
                // constraints and relations into the empty typed tables added above; false means
                // no existing changes are preserved.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // The merge created new column and relation objects, so every cached field is
                // rebound after it.
                this.InitVars();
            }
            else {
                // Without IncludeSchema the stored schema string is read straight into this
                // instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema is in place, since it needs the columns to
            // exist.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the Border table; returns the cached field, so it is only as current as
        /// the last InitVars or InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BorderDataTable Border {
            get {
                return this.tableBorder;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BorderCategoryDataTable BorderCategory {
            get {
                return this.tableBorderCategory;
            }
        }
        
        /// <summary>
        /// Backed by a field so the chosen mode survives Clone, which copies it explicitly.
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
        /// Hidden from designer serialization because the tables are fixed by InitClass and are
        /// never written out as a collection.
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
        /// Called by the base DataSet when it needs this derived set's schema built on an existing
        /// instance; it runs the same steps as the public constructor but attaches no SchemaChanged
        /// handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // The base clone may replace the tables the new instance built for itself with copies
            // of this set's schema, so the cast result's cached fields must be rebound next.
            BorderDataSet cln = ((BorderDataSet)(base.Clone()));
            cln.InitVars();
            // The base clone does not carry this mode over, so it is copied by hand to make the
            // clone serialize the same way.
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
        
        /// <summary>
        /// Full refresh: rebinds the set's fields and also each typed table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Tables and the relation are looked up by name; a table with that name must be of the
        /// matching typed class or the cast throws InvalidCastException, and a missing one leaves
        /// its field null. initTable is false only when the tables already rebound their own
        /// columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableBorder = ((BorderDataTable)(base.Tables["Border"]));
            if ((initTable == true)) {
                if ((this.tableBorder != null)) {
                    this.tableBorder.InitVars();
                }
            }
            this.tableBorderCategory = ((BorderCategoryDataTable)(base.Tables["BorderCategory"]));
            if ((initTable == true)) {
                if ((this.tableBorderCategory != null)) {
                    this.tableBorderCategory.InitVars();
                }
            }
            // The indexer on the relation collection returns null when no relation of that name
            // exists, so the field may be null afterwards.
            this.relationBorderBorderCategory = this.Relations["BorderBorderCategory"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // These names must match what the set's XML schema and data use, because XML reading
            // and writing rely on them.
            this.DataSetName = "BorderDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/BorderDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Border is added before BorderCategory, and both must exist before the constraint and
            // relation below can refer to their columns.
            this.tableBorder = new BorderDataTable();
            base.Tables.Add(this.tableBorder);
            this.tableBorderCategory = new BorderCategoryDataTable();
            base.Tables.Add(this.tableBorderCategory);
            global::System.Data.ForeignKeyConstraint fkc;
            // The foreign key makes every non-null BorderCategory.idBorder match an existing
            // Border.idBorder while EnforceConstraints is true; it is added to the child table,
            // which is where the constraint belongs.
            fkc = new global::System.Data.ForeignKeyConstraint("BorderBorderCategory", new global::System.Data.DataColumn[] {
                        this.tableBorder.idBorderColumn}, new global::System.Data.DataColumn[] {
                        this.tableBorderCategory.idBorderColumn});
            this.tableBorderCategory.Constraints.Add(fkc);
            // Cascade means deleting a Border row deletes its BorderCategory rows, and changing a
            // Border idBorder rewrites the children's idBorder; AcceptRejectRule.None keeps
            // AcceptChanges and RejectChanges on a parent from reaching its children.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The last argument false stops the relation from creating its own constraints, since
            // the foreign key above already exists and a second one would duplicate it.
            this.relationBorderBorderCategory = new global::System.Data.DataRelation("BorderBorderCategory", new global::System.Data.DataColumn[] {
                        this.tableBorder.idBorderColumn}, new global::System.Data.DataColumn[] {
                        this.tableBorderCategory.idBorderColumn}, false);
            this.Relations.Add(this.relationBorderBorderCategory);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals matter: a removed table or relation would otherwise stay cached in a
            // field, so InitVars resets fields to null or to whatever object now carries that
            // name. Additions are ignored.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Serializable()]
        public class BorderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidBorder;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnidTemplate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderDataTable() {
                this.TableName = "Border";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Used only during deserialization to wrap a table read from a schema. It copies the
            /// name, prefix and capacity, and takes case sensitivity, locale and namespace only
            /// when they differ from the source table's DataSet, so otherwise this table inherits
            /// them from its own set. It adds no columns; those come from the later Merge. The
            /// source table must belong to a DataSet, or the comparisons throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BorderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name string rather than by reference.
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
            protected BorderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // The base has restored the columns, so the cached column fields are bound from
                // them by name.
                this.InitVars();
            }
            
            /// <summary>
            /// Cached column reference; valid only after InitClass or InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idBorderColumn {
                get {
                    return this.columnidBorder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idTemplateColumn {
                get {
                    return this.columnidTemplate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                // Counts every row in the collection, including rows marked Deleted that have not
                // yet been accepted.
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderRow this[int index] {
                get {
                    // Cast to the typed row; an index outside 0 to Count - 1 throws from the row
                    // collection.
                    return ((BorderRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBorderRow(BorderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderRow AddBorderRow(int idBorder, string Name, int idTemplate) {
                // NewRow goes through NewRowFromBuilder, so the cast to BorderRow holds.
                BorderRow rowBorderRow = ((BorderRow)(this.NewRow()));
                // Values must follow the column order set in InitClass: idBorder, Name,
                // idTemplate. For example, (3, "Wide", 10) gives a row with idBorder 3, Name
                // "Wide" and idTemplate 10.
                object[] columnValuesArray = new object[] {
                        idBorder,
                        Name,
                        idTemplate};
                rowBorderRow.ItemArray = columnValuesArray;
                // Adding enforces the primary key, so a second row with an idBorder already
                // present, for example 3 again, throws a ConstraintException and the row is not
                // added.
                this.Rows.Add(rowBorderRow);
                return rowBorderRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderRow FindByidBorder(int idBorder) {
                // Find searches by the primary key set in InitClass; it returns null when no row
                // has that idBorder, and the cast then yields null.
                return ((BorderRow)(this.Rows.Find(new object[] {
                            idBorder})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Clone builds the new table through CreateInstance and copies the schema into it,
                // so the cached column fields must be rebound to its columns.
                BorderDataTable cln = ((BorderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BorderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Columns are found by name; a name that is not present leaves its field null.
                this.columnidBorder = base.Columns["idBorder"];
                this.columnName = base.Columns["Name"];
                this.columnidTemplate = base.Columns["idTemplate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Columns are added in the order that AddBorderRow's value array depends on.
                this.columnidBorder = new global::System.Data.DataColumn("idBorder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidBorder);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnidTemplate = new global::System.Data.DataColumn("idTemplate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTemplate);
                // The final true makes this unique constraint the table's primary key, which
                // Rows.Find in FindByidBorder relies on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BorderKey1", new global::System.Data.DataColumn[] {
                                this.columnidBorder}, true));
                // Setting AllowDBNull and Unique repeats what the primary-key constraint already
                // requires.
                this.columnidBorder.AllowDBNull = false;
                this.columnidBorder.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderRow NewBorderRow() {
                return ((BorderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BorderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BorderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBorderRow(BorderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class BorderCategoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidBorderCategory;
            
            private global::System.Data.DataColumn columnidBorder;
            
            private global::System.Data.DataColumn columnidCategory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryDataTable() {
                this.TableName = "BorderCategory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BorderCategoryDataTable(global::System.Data.DataTable table) {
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
            protected BorderCategoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // Binds the cached column fields to the columns the base restored.
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idBorderCategoryColumn {
                get {
                    return this.columnidBorderCategory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idBorderColumn {
                get {
                    return this.columnidBorder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idCategoryColumn {
                get {
                    return this.columnidCategory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Counts rows in any state, including rows marked Deleted and not yet
                    // accepted.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryRow this[int index] {
                get {
                    return ((BorderCategoryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBorderCategoryRow(BorderCategoryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryRow AddBorderCategoryRow(int idBorderCategory, BorderRow parentBorderRowByBorderBorderCategory, int idCategory) {
                BorderCategoryRow rowBorderCategoryRow = ((BorderCategoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idBorderCategory,
                        parentBorderRowByBorderBorderCategory[0],
                        idCategory};
                rowBorderCategoryRow.ItemArray = columnValuesArray;
                // Adding checks both the primary key on idBorderCategory and, while constraints
                // are enforced, the foreign key requiring the parent's idBorder to exist in
                // Border.
                this.Rows.Add(rowBorderCategoryRow);
                return rowBorderCategoryRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryRow FindByidBorderCategory(int idBorderCategory) {
                // Looks up by the idBorderCategory primary key and returns null when no row
                // matches.
                return ((BorderCategoryRow)(this.Rows.Find(new object[] {
                            idBorderCategory})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Rebinds the cached columns on the copy made through CreateInstance.
                BorderCategoryDataTable cln = ((BorderCategoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BorderCategoryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Looks up by name; a missing column leaves its field null.
                this.columnidBorderCategory = base.Columns["idBorderCategory"];
                this.columnidBorder = base.Columns["idBorder"];
                this.columnidCategory = base.Columns["idCategory"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Column order here defines the order of AddBorderCategoryRow's value array:
                // idBorderCategory, idBorder, idCategory.
                this.columnidBorderCategory = new global::System.Data.DataColumn("idBorderCategory", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidBorderCategory);
                this.columnidBorder = new global::System.Data.DataColumn("idBorder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidBorder);
                this.columnidCategory = new global::System.Data.DataColumn("idCategory", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCategory);
                // The true argument makes idBorderCategory the primary key; idBorder and
                // idCategory stay nullable and may repeat, so one border can have many category
                // rows.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BorderCategoryKey1", new global::System.Data.DataColumn[] {
                                this.columnidBorderCategory}, true));
                this.columnidBorderCategory.AllowDBNull = false;
                this.columnidBorderCategory.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryRow NewBorderCategoryRow() {
                return ((BorderCategoryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BorderCategoryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BorderCategoryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBorderCategoryRow(BorderCategoryRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class BorderRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cached once so the properties can reach its column fields without
            /// casting on every access.
            /// </summary>
            private BorderDataTable tableBorder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BorderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Rows are built only through the table's NewRowFromBuilder, so Table is always a
                // BorderDataTable here.
                this.tableBorder = ((BorderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idBorder {
                get {
                    // No DBNull handling here, since the column forbids nulls once the row is in
                    // the table.
                    return ((int)(this[this.tableBorder.idBorderColumn]));
                }
                set {
                    this[this.tableBorder.idBorderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // A DBNull value makes the string cast throw InvalidCastException, which
                        // is rethrown as StrongTypingException naming the column; read the column
                        // by name to get DBNull without an exception.
                        return ((string)(this[this.tableBorder.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Border\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning a string stores it in the Name column; the column type is string,
                    // so other values are converted or rejected by the base.
                    this[this.tableBorder.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idTemplate {
                get {
                    try {
                        // Same DBNull handling as Name: a null idTemplate surfaces as
                        // StrongTypingException rather than a cast error.
                        return ((int)(this[this.tableBorder.idTemplateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idTemplate\' in table \'Border\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBorder.idTemplateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderCategoryRow[] GetBorderCategoryRows() {
                // If the relation has been removed from the set, an empty array is returned
                // instead of passing a null relation to GetChildRows.
                if ((this.Table.ChildRelations["BorderBorderCategory"] == null)) {
                    return new BorderCategoryRow[0];
                }
                else {
                    // Returns the BorderCategory rows whose idBorder equals this row's idBorder;
                    // the cast to a typed array works because the child table's GetRowType
                    // supplies the element type.
                    return ((BorderCategoryRow[])(base.GetChildRows(this.Table.ChildRelations["BorderBorderCategory"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class BorderCategoryRow : global::System.Data.DataRow {
            
            private BorderCategoryDataTable tableBorderCategory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BorderCategoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is a BorderCategoryDataTable because only that table's NewRowFromBuilder
                // creates these rows.
                this.tableBorderCategory = ((BorderCategoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idBorderCategory {
                get {
                    // idBorderCategory is the non-null primary key, so it has no DBNull handling.
                    return ((int)(this[this.tableBorderCategory.idBorderCategoryColumn]));
                }
                set {
                    this[this.tableBorderCategory.idBorderCategoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idBorder {
                get {
                    try {
                        // idBorder can be DBNull for a row with no parent; reading it then throws
                        // StrongTypingException.
                        return ((int)(this[this.tableBorderCategory.idBorderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idBorder\' in table \'BorderCategory\' is DBNull.", e);
                    }
                }
                set {
                    // While constraints are enforced, setting a value with no matching
                    // Border.idBorder is rejected by the foreign key.
                    this[this.tableBorderCategory.idBorderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCategory {
                get {
                    try {
                        // idCategory may be DBNull; reading it then throws StrongTypingException.
                        return ((int)(this[this.tableBorderCategory.idCategoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCategory\' in table \'BorderCategory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBorderCategory.idCategoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BorderRow BorderRow {
                get {
                    // Follows the relation to the Border row whose idBorder equals this row's;
                    // returns null when there is no matching parent.
                    return ((BorderRow)(this.GetParentRow(this.Table.ParentRelations["BorderBorderCategory"])));
                }
                set {
                    // Setting a parent copies that parent's idBorder into this row's idBorder
                    // column, and passing null clears it.
                    this.SetParentRow(value, this.Table.ParentRelations["BorderBorderCategory"]);
                }
            }
        }
    }
}
