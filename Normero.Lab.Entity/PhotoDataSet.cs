/*
 * A strongly typed ADO.NET DataSet holding a single table, Photo, whose rows carry an
 * auto-numbered integer key plus name, file name, local file name, file id and template. The outer
 * set builds its schema in InitClass, and InitVars points the cached table and column fields at
 * the live objects again whenever the schema is rebuilt from outside: after deserialization, after
 * cloning, or after a table or relation is removed. PhotoDataTable exposes typed column handles,
 * row creation, key lookup and removal. PhotoRow turns each column into a typed property and wraps
 * a failed DBNull cast in StrongTypingException. Any code that replaces or rebuilds the Tables
 * collection must finish with InitVars, because every typed accessor reads through those cached
 * fields.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("PhotoDataSet")]
    public class PhotoDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named Photo in base.Tables; InitClass and InitVars set it,
        /// and it is null when no such table exists.
        /// </summary>
        private PhotoDataTable tablePhoto;
        
        /// <summary>
        /// Backing store for the SchemaSerializationMode override; InitClass sets it to
        /// IncludeSchema again, and Clone copies it to the new instance.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PhotoDataSet() {
            // InitClass runs between BeginInit and EndInit, so the Photo table and its constraint
            // are added as one initialization batch.
            this.BeginInit();
            this.InitClass();
            // One handler serves both tables and relations and is attached only after InitClass,
            // so adding Photo during construction never reaches SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// The deserialization constructor passes false to the base constructor, so the base does
        /// not build the schema and this body does, by one of two paths.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected PhotoDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // On the binary path the base has already restored the tables. InitVars(false) only
            // re-caches the table, because the PhotoDataTable deserialization constructor has
            // already bound its own columns.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // On the XML path the schema arrives as a string stored under the key "XmlSchema" and
            // must be parsed before any row data can load.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is read into a scratch DataSet first, so the typed
            // PhotoDataTable can be put in place before the columns are merged into it.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Photo"] != null)) {
                    // The internal copy constructor brings over only table settings, not columns;
                    // the Merge further down fills in the columns, because it matches the table by
                    // its name.
                    base.Tables.Add(new PhotoDataTable(ds.Tables["Photo"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add makes the merge add every column and any other table
                // from the scratch set; InitVars must follow, since the column fields are still
                // unset before this point.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Otherwise the serialized schema is read straight into this instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema exists by either path, because the rows
            // need their columns in place.
            this.GetSerializationData(info, context);
            // The handlers are attached last, so the table adds and merges above do not trigger
            // SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field and never looks it up again, so it is only as current as the
        /// last InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PhotoDataTable Photo {
            get {
                return this.tablePhoto;
            }
        }
        
        /// <summary>
        /// Overridden so the mode is kept per instance in a field; the deserialization constructor
        /// asks DetermineSchemaSerializationMode which XML path to take.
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
        /// Hidden from designer serialization; it simply exposes the base collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hidden from designer serialization in the same way as Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Invoked by the base DataSet to build the typed schema. It repeats the constructor's
        /// setup but attaches no schema-change handlers.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone copies the schema into a new PhotoDataSet. InitVars then binds the
            // clone's cached fields to the clone's own table and columns.
            PhotoDataSet cln = ((PhotoDataSet)(base.Clone()));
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
            // The lookup is by name, and the cast throws if a table called Photo exists that is
            // not a PhotoDataTable.
            this.tablePhoto = ((PhotoDataTable)(base.Tables["Photo"]));
            if ((initTable == true)) {
                if ((this.tablePhoto != null)) {
                    this.tablePhoto.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The name matches the XmlRoot attribute on the class.
            this.DataSetName = "PhotoDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/PhotoDataSet.xsd";
            // Constraints are enforced, so PhotoKey1 rejects a duplicate or missing idPhoto as
            // soon as such a row is added.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The table's own constructor builds its columns before the table is added to the set.
            this.tablePhoto = new PhotoDataTable();
            base.Tables.Add(this.tablePhoto);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals cause a rebind. Removing Photo sets tablePhoto to null, and a Photo
            // table added later is not cached until InitVars runs.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table; IEnumerable is satisfied by enumerating Rows.
        /// </summary>
        [global::System.Serializable()]
        public class PhotoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// The column fields are set by InitClass for a new table or by InitVars for a rebuilt
            /// one; every PhotoRow property reads the column through them.
            /// </summary>
            private global::System.Data.DataColumn columnidPhoto;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnLocalFileName;
            
            private global::System.Data.DataColumn columnidFile;
            
            private global::System.Data.DataColumn columnTemplate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotoDataTable() {
                // TableName is set before InitClass, so the table already carries its name when
                // the set adds it.
                this.TableName = "Photo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhotoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, not by reference.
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
            /// The base constructor restores the columns from the serialized data, and InitVars
            /// then binds the column fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PhotoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Typed handle for the idPhoto column, used by PhotoRow and by callers that need the
            /// column itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPhotoColumn {
                get {
                    return this.columnidPhoto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocalFileNameColumn {
                get {
                    return this.columnLocalFileName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idFileColumn {
                get {
                    return this.columnidFile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TemplateColumn {
                get {
                    return this.columnTemplate;
                }
            }
            
            /// <summary>
            /// Row count taken from Rows; hidden from the property browser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row a PhotoRow; an index
            /// outside 0 to Count-1 throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotoRow this[int index] {
                get {
                    return ((PhotoRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPhotoRow(PhotoRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The null in position 0 leaves idPhoto to auto-increment. In a new table the first
            /// call yields -1, the next -2, and so on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotoRow AddPhotoRow(string Name, string Filename, string LocalFileName, int idFile, string Template) {
                PhotoRow rowPhotoRow = ((PhotoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Name,
                        Filename,
                        LocalFileName,
                        idFile,
                        Template};
                rowPhotoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPhotoRow);
                return rowPhotoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotoRow FindByidPhoto(int idPhoto) {
                return ((PhotoRow)(this.Rows.Find(new object[] {
                            idPhoto})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PhotoDataTable cln = ((PhotoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhotoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each lookup is by name and yields null if that column is absent, so a rebuilt
                // schema must keep these exact names.
                this.columnidPhoto = base.Columns["idPhoto"];
                this.columnName = base.Columns["Name"];
                this.columnFilename = base.Columns["Filename"];
                this.columnLocalFileName = base.Columns["LocalFileName"];
                this.columnidFile = base.Columns["idFile"];
                this.columnTemplate = base.Columns["Template"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The order of the columns here fixes the ItemArray order that AddPhotoRow relies
                // on: idPhoto, Name, Filename, LocalFileName, idFile, Template.
                this.columnidPhoto = new global::System.Data.DataColumn("idPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPhoto);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnLocalFileName = new global::System.Data.DataColumn("LocalFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalFileName);
                this.columnidFile = new global::System.Data.DataColumn("idFile", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidFile);
                this.columnTemplate = new global::System.Data.DataColumn("Template", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemplate);
                // The final argument true makes PhotoKey1 the primary key, which is what
                // FindByidPhoto searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PhotoKey1", new global::System.Data.DataColumn[] {
                                this.columnidPhoto}, true));
                this.columnidPhoto.AutoIncrement = true;
                // With seed -1 and step -1, rows created in memory get the keys -1, -2, -3 and so
                // on.
                this.columnidPhoto.AutoIncrementSeed = -1;
                this.columnidPhoto.AutoIncrementStep = -1;
                // Together with the constraint, this means idPhoto is always present and distinct
                // within the table.
                this.columnidPhoto.AllowDBNull = false;
                this.columnidPhoto.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotoRow NewPhotoRow() {
                return ((PhotoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhotoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PhotoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePhotoRow(PhotoRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PhotoRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning typed table, cached once when the row is constructed and used for every
            /// column lookup.
            /// </summary>
            private PhotoDataTable tablePhoto;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhotoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Table is the PhotoDataTable whose NewRowFromBuilder created this row.
                this.tablePhoto = ((PhotoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPhoto {
                get {
                    // There is no DBNull guard here because the column disallows null; the key is
                    // -1, -2 and so on until a real value is set.
                    return ((int)(this[this.tablePhoto.idPhotoColumn]));
                }
                set {
                    this[this.tablePhoto.idPhotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    // Casting DBNull to string throws InvalidCastException, and the getter
                    // rethrows it as StrongTypingException naming the column. Name has no null
                    // helper.
                    try {
                        return ((string)(this[this.tablePhoto.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Photo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhoto.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    // DBNull is handled as for Name; Filename has no null helper.
                    try {
                        return ((string)(this[this.tablePhoto.FilenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filename\' in table \'Photo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhoto.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LocalFileName {
                get {
                    // DBNull is handled as for Name; LocalFileName has no null helper.
                    try {
                        return ((string)(this[this.tablePhoto.LocalFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LocalFileName\' in table \'Photo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhoto.LocalFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idFile {
                get {
                    // The int cast fails on DBNull, so callers should check IsidFileNull before
                    // reading.
                    try {
                        return ((int)(this[this.tablePhoto.idFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idFile\' in table \'Photo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhoto.idFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Template {
                get {
                    // DBNull is handled as for Name; IsTemplateNull lets callers check first.
                    try {
                        return ((string)(this[this.tablePhoto.TemplateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Template\' in table \'Photo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePhoto.TemplateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidFileNull() {
                return this.IsNull(this.tablePhoto.idFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidFileNull() {
                this[this.tablePhoto.idFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTemplateNull() {
                return this.IsNull(this.tablePhoto.TemplateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTemplateNull() {
                this[this.tablePhoto.TemplateColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
