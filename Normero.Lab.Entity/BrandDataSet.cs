/*
 * Holds brand records in memory as a typed DataSet with a single table named "Brand" and six
 * columns, keyed on the integer idBrand. The outer set creates or rebuilds that table: the default
 * constructor builds it from code, and the serialization constructor rebuilds it from binary or
 * XML data. In both cases InitVars then points the typed fields at the live table and columns. The
 * table class lets callers create, add, find, remove and enumerate rows, and BrandRow reads and
 * writes each column through the typed properties. Any table or relation removed from the set
 * triggers InitVars again, so the cached fields never point at a table that has left the set.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("BrandDataSet")]
    public class BrandDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named "Brand" in base.Tables, rebound by InitVars whenever
        /// the set's tables may have been replaced.
        /// </summary>
        private BrandDataTable tableBrand;
        
        /// <summary>
        /// Starts as IncludeSchema, so when the set is serialized the XML schema is written with
        /// the data unless a caller changes the mode.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the schema inside BeginInit/EndInit, then attaches the removal handler to both
        /// collections so that later removals rebind the cached table field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BrandDataSet() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both the Tables and Relations collections; SchemaChanged
            // only reacts to Remove actions.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor; the base call passes false so the base does not build the
        /// schema, leaving this body to choose between the binary and the XML route.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected BrandDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In binary format the base has already restored the tables, so only the table field
            // is rebound; passing false skips rebinding the column fields, then the handlers are
            // attached and the XML steps are skipped.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XML route always reads the schema text stored under the "XmlSchema" entry,
            // whichever branch follows.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first parsed into a scratch DataSet so the "Brand"
            // table can be recreated as the typed BrandDataTable instead of a plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The wrapping constructor copies only table-level settings and no columns; the
                // Merge below adds the columns and constraints to this typed table, which already
                // has the matching name.
                if ((ds.Tables["Brand"] != null)) {
                    base.Tables.Add(new BrandDataTable(ds.Tables["Brand"]));
                }
                // Copies the set-level settings from the parsed schema before merging, so that the
                // merged tables take these values.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add brings in every column, constraint and table from the
                // scratch schema that this set lacks; preserveChanges is false.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs after the merge so that the table and column fields point at the columns
                // the merge has just created.
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema is read straight into this set, and the typed
                // fields are not rebound here.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows into the schema built above, so it must come after either
            // schema branch.
            this.GetSerializationData(info, context);
            // Handlers are attached only after the schema and data are in place, so the removals
            // made while rebuilding do not trigger InitVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the "Brand" table; it becomes null if that table is removed from the
        /// set, because SchemaChanged rebinds the field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BrandDataTable Brand {
            get {
                return this.tableBrand;
            }
        }
        
        /// <summary>
        /// Plain stored mode that Clone copies to the copy; it is public and visible in the
        /// designer, unlike Tables and Relations.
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
        /// Redeclared only to hide the collection from designer serialization; it returns the same
        /// base collection.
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
        /// Rebuilds the same schema as the default constructor, but attaches no SchemaChanged
        /// handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies only the schema; the copy's cached field is re-read from its own Tables so that
        /// it points at the table the copy actually holds, and the serialization mode is carried
        /// over.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            BrandDataSet cln = ((BrandDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps Tables and Relations out of designer serialization; the Brand
        /// property's Content visibility carries the table instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps Relations out of designer serialization as well; the set defines
        /// no relations.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// initTable decides whether the table's column fields are rebound too; the binary
        /// deserialization route passes false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Lookup by name; if no table named "Brand" exists the field becomes null and the
            // column step is skipped.
            this.tableBrand = ((BrandDataTable)(base.Tables["Brand"]));
            if ((initTable == true)) {
                if ((this.tableBrand != null)) {
                    this.tableBrand.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set's name, XML namespace and prefix, turns constraint checking on and adds a
        /// fresh Brand table; both the default constructor and InitializeDerivedDataSet call it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "BrandDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/BrandDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The field is set before Tables.Add, so it is already valid when the set holds the
            // table.
            this.tableBrand = new BrandDataTable();
            base.Tables.Add(this.tableBrand);
        }
        
        /// <summary>
        /// Handler for the Tables and Relations CollectionChanged events.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals rebind, since a removed "Brand" table would otherwise leave the field
            // pointing at a detached table; additions are ignored.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table with six columns in fixed order: idBrand, Name, LogoLarge, LogoSmall, EMail,
        /// OrderSite; idBrand is the non-null primary key.
        /// </summary>
        [global::System.Serializable()]
        public class BrandDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are set by InitClass when the table is built from code and by InitVars
            /// when columns arrive by merge, clone or deserialization.
            /// </summary>
            private global::System.Data.DataColumn columnidBrand;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnLogoLarge;
            
            private global::System.Data.DataColumn columnLogoSmall;
            
            private global::System.Data.DataColumn columnEMail;
            
            private global::System.Data.DataColumn columnOrderSite;
            
            /// <summary>
            /// Builds the full column set and key; the name is set first so that the table is
            /// "Brand" before any column is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandDataTable() {
                this.TableName = "Brand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Takes its settings from a schema-only table that must belong to a DataSet; columns
            /// are not copied here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BrandDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // source set, so otherwise this table inherits them from the set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, so two culture objects with the same
                // name count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base restores columns and rows, then InitVars binds the typed column fields by
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected BrandDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idBrandColumn {
                get {
                    return this.columnidBrand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LogoLargeColumn {
                get {
                    return this.columnLogoLarge;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LogoSmallColumn {
                get {
                    return this.columnLogoSmall;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderSiteColumn {
                get {
                    return this.columnOrderSite;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count; hidden from the designer's property grid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the position to BrandRow, which holds because NewRowFromBuilder
            /// creates only BrandRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandRow this[int index] {
                get {
                    return ((BrandRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewBrandRow; a duplicate or missing idBrand makes the add fail
            /// because of the primary key constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBrandRow(BrandRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Fills only the first four columns, in column order; EMail and OrderSite are not set
            /// by this overload.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandRow AddBrandRow(int idBrand, string Name, int LogoLarge, int LogoSmall) {
                BrandRow rowBrandRow = ((BrandRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idBrand,
                        Name,
                        LogoLarge,
                        LogoSmall};
                // Values are assigned by position, so the array order must match the column order
                // set in InitClass.
                rowBrandRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBrandRow);
                return rowBrandRow;
            }
            
            /// <summary>
            /// Looks up by the primary key set in InitClass; returns null when no row has that
            /// idBrand.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandRow FindByidBrand(int idBrand) {
                return ((BrandRow)(this.Rows.Find(new object[] {
                            idBrand})));
            }
            
            /// <summary>
            /// Enumerates the Rows collection, so callers get BrandRow instances typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base copy receives its columns from the base, and InitVars rebinds the typed
            /// fields to the copy's own columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BrandDataTable cln = ((BrandDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Gives the base DataTable copy logic an instance of this typed table rather than a
            /// plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BrandDataTable();
            }
            
            /// <summary>
            /// Binds each field by column name; a name that is absent leaves that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidBrand = base.Columns["idBrand"];
                this.columnName = base.Columns["Name"];
                this.columnLogoLarge = base.Columns["LogoLarge"];
                this.columnLogoSmall = base.Columns["LogoSmall"];
                this.columnEMail = base.Columns["EMail"];
                this.columnOrderSite = base.Columns["OrderSite"];
            }
            
            /// <summary>
            /// Creates the six columns in order with XML element mapping, then makes idBrand the
            /// primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidBrand = new global::System.Data.DataColumn("idBrand", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidBrand);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLogoLarge = new global::System.Data.DataColumn("LogoLarge", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogoLarge);
                this.columnLogoSmall = new global::System.Data.DataColumn("LogoSmall", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogoSmall);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnOrderSite = new global::System.Data.DataColumn("OrderSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderSite);
                // The true argument makes "BrandKey1" the primary key over idBrand, which
                // Rows.Find and FindByidBrand rely on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BrandKey1", new global::System.Data.DataColumn[] {
                                this.columnidBrand}, true));
                // Matches the primary key: idBrand must be present and distinct in every row.
                this.columnidBrand.AllowDBNull = false;
                this.columnidBrand.Unique = true;
            }
            
            /// <summary>
            /// The row is detached until AddBrandRow or Rows.Add puts it in the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandRow NewBrandRow() {
                return ((BrandRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes NewRow return BrandRow, which the casts in NewBrandRow, the indexer and
            /// AddBrandRow depend on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BrandRow(builder);
            }
            
            /// <summary>
            /// Reports BrandRow as the row type for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BrandRow);
            }
            
            /// <summary>
            /// Removes the row from the table outright, so it does not stay as a Deleted row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBrandRow(BrandRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class BrandRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table cached once at construction, used to find each column for the typed
            /// accessors.
            /// </summary>
            private BrandDataTable tableBrand;
            
            /// <summary>
            /// Rows are only made through the table's NewRowFromBuilder, so Table is always a
            /// BrandDataTable here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BrandRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBrand = ((BrandDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads with a plain cast and no DBNull translation, because the key column refuses
            /// nulls once the row is in the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idBrand {
                get {
                    return ((int)(this[this.tableBrand.idBrandColumn]));
                }
                set {
                    this[this.tableBrand.idBrandColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull value fails the string cast, and the InvalidCastException is rethrown as
            /// StrongTypingException naming the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableBrand.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast error is kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Brand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrand.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull fails the int cast and is reported as StrongTypingException; check
            /// IsLogoLargeNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LogoLarge {
                get {
                    try {
                        return ((int)(this[this.tableBrand.LogoLargeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LogoLarge\' in table \'Brand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrand.LogoLargeColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull handling as LogoLarge; IsLogoSmallNull guards the read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LogoSmall {
                get {
                    try {
                        return ((int)(this[this.tableBrand.LogoSmallColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LogoSmall\' in table \'Brand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrand.LogoSmallColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull e-mail surfaces as StrongTypingException from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EMail {
                get {
                    try {
                        return ((string)(this[this.tableBrand.EMailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMail\' in table \'Brand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrand.EMailColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull value surfaces as StrongTypingException from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderSite {
                get {
                    try {
                        return ((string)(this[this.tableBrand.OrderSiteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OrderSite\' in table \'Brand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrand.OrderSiteColumn] = value;
                }
            }
            
            /// <summary>
            /// True when LogoLarge holds DBNull, for example on a row that has not been given a
            /// value yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogoLargeNull() {
                return this.IsNull(this.tableBrand.LogoLargeColumn);
            }
            
            /// <summary>
            /// Stores DBNull so that IsLogoLargeNull becomes true and the LogoLarge getter throws
            /// until a value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogoLargeNull() {
                this[this.tableBrand.LogoLargeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when LogoSmall holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLogoSmallNull() {
                return this.IsNull(this.tableBrand.LogoSmallColumn);
            }
            
            /// <summary>
            /// Stores DBNull in LogoSmall.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLogoSmallNull() {
                this[this.tableBrand.LogoSmallColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
