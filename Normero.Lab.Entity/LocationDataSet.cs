/*
 * Defines an in-memory DataSet with a single typed Location table of ten columns keyed by an
 * integer idLocation, plus a typed row class whose properties read and write those columns. The
 * DataSet constructor builds the schema through InitClass, and the table's InitClass creates the
 * columns and the primary-key constraint. Typed fields such as tableLocation and the columnX
 * fields cache references into the base Tables and Columns collections, so every path that can
 * replace those objects (deserialization, Clone, removing a table) calls InitVars afterwards to
 * rebind them. Callers create rows with NewLocationRow or AddLocationRow, look them up with
 * FindByidLocation, and read fields through LocationRow properties, which turn DBNull into
 * StrongTypingException.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LocationDataSet")]
    public class LocationDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named "Location" in base.Tables; it is set by InitClass or
        /// InitVars and becomes null when that table is removed from the collection.
        /// </summary>
        private LocationDataTable tableLocation;
        
        /// <summary>
        /// Backing value for the SchemaSerializationMode override; it starts as IncludeSchema, and
        /// Clone copies it explicitly because base.Clone does not carry this private field over.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LocationDataSet() {
            // Schema construction sits between BeginInit and EndInit so the DataSet treats the
            // table and constraint additions as one initialization.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass has added the Location table, so it
            // does not fire for the initial addition. It only reacts to removals.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected LocationDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // The binary path lets the base constructor restore the tables. InitVars(false) then
            // only picks up the deserialized Location table and does not rebind its columns,
            // because the table's own serialization constructor already called its InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XML path starts from the schema string stored under the "XmlSchema" entry; row
            // data is read later by GetSerializationData.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // With IncludeSchema, the schema is first loaded into a plain DataSet so that its
                // Location table can be rebuilt as a typed LocationDataTable rather than a plain
                // DataTable.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Location"] != null)) {
                    // The LocationDataTable(DataTable) constructor copies only table-level
                    // settings and adds no columns. The Merge below supplies the columns through
                    // MissingSchemaAction.Add.
                    base.Tables.Add(new LocationDataTable(ds.Tables["Location"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge must run before InitVars. Until it adds the columns to the typed table,
                // InitVars would find none and leave every column field null.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // In ExcludeSchema mode the schema is read straight into this instance, and the
                // typed table fields are not rebound here.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data into the tables that the schema steps above have
            // prepared.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LocationDataTable Location {
            get {
                return this.tableLocation;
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
            // The instance that base.Clone returns holds its own copied tables, so InitVars is
            // needed to make its Location field refer to the clone's table and not to this
            // instance's table.
            LocationDataSet cln = ((LocationDataSet)(base.Clone()));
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
            this.tableLocation = ((LocationDataTable)(base.Tables["Location"]));
            if ((initTable == true)) {
                if ((this.tableLocation != null)) {
                    this.tableLocation.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Sets the DataSet name, XML prefix and namespace that are used when the set is
            // written to or read from XML, then creates the typed table and registers it in
            // base.Tables.
            this.DataSetName = "LocationDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/LocationDataSet.xsd";
            // With EnforceConstraints on, the LocationKey1 primary key is checked as rows are
            // added, so a duplicate idLocation throws.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableLocation = new LocationDataTable();
            base.Tables.Add(this.tableLocation);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals matter. After a table is removed, InitVars rebinds tableLocation,
            // which becomes null if the Location table itself was removed.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Serializable()]
        public class LocationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are filled by InitClass for a new table and by InitVars for a table
            /// restored or cloned from an existing schema; a column absent from the schema leaves
            /// its field null.
            /// </summary>
            private global::System.Data.DataColumn columnidLocation;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnAddressLine1;
            
            private global::System.Data.DataColumn columnCity;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnZip;
            
            private global::System.Data.DataColumn columnPhone;
            
            private global::System.Data.DataColumn columnEMail;
            
            private global::System.Data.DataColumn columnAddressLine2;
            
            private global::System.Data.DataColumn columnHours;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationDataTable() {
                // TableName is set before InitClass so the table carries the name "Location" that
                // the DataSet's lookups depend on.
                this.TableName = "Location";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LocationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // owning DataSet's values. Otherwise they stay unset and follow this DataSet's
                // settings once the table is added.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString form, the culture name, instead of by
                // reference.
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
            protected LocationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // The base serialization constructor restores columns by name, so InitVars binds
                // the typed column fields to them.
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idLocationColumn {
                get {
                    return this.columnidLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressLine1Column {
                get {
                    return this.columnAddressLine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZipColumn {
                get {
                    return this.columnZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressLine2Column {
                get {
                    return this.columnAddressLine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HoursColumn {
                get {
                    return this.columnHours;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                // Counts every row in the Rows collection, including rows marked deleted whose
                // changes have not yet been accepted.
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow this[int index] {
                // Positional access over Rows with a cast to LocationRow; an index outside 0 to
                // Count minus 1 throws.
                get {
                    return ((LocationRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLocationRow(LocationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow AddLocationRow(int idLocation, string Name, string AddressLine1, string City, string State, string Zip, string Phone, string EMail, string AddressLine2, string Hours) {
                LocationRow rowLocationRow = ((LocationRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idLocation,
                        Name,
                        AddressLine1,
                        City,
                        State,
                        Zip,
                        Phone,
                        EMail,
                        AddressLine2,
                        Hours};
                rowLocationRow.ItemArray = columnValuesArray;
                // Adding enforces the LocationKey1 key. For example, calling AddLocationRow(7,
                // ...) twice throws a ConstraintException on the second call, and the second row
                // is not added.
                this.Rows.Add(rowLocationRow);
                return rowLocationRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow FindByidLocation(int idLocation) {
                return ((LocationRow)(this.Rows.Find(new object[] {
                            idLocation})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Cloning copies the schema without rows, and InitVars then points the clone's
                // column fields at the clone's own columns.
                LocationDataTable cln = ((LocationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LocationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidLocation = base.Columns["idLocation"];
                this.columnName = base.Columns["Name"];
                this.columnAddressLine1 = base.Columns["AddressLine1"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnPhone = base.Columns["Phone"];
                this.columnEMail = base.Columns["EMail"];
                this.columnAddressLine2 = base.Columns["AddressLine2"];
                this.columnHours = base.Columns["Hours"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Columns are added in this order, and AddLocationRow's positional ItemArray
                // relies on it.
                this.columnidLocation = new global::System.Data.DataColumn("idLocation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidLocation);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnAddressLine1 = new global::System.Data.DataColumn("AddressLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressLine1);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnZip = new global::System.Data.DataColumn("Zip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZip);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnAddressLine2 = new global::System.Data.DataColumn("AddressLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressLine2);
                this.columnHours = new global::System.Data.DataColumn("Hours", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHours);
                // The true argument makes this unique constraint the table's primary key on
                // idLocation, which FindByidLocation requires.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("LocationKey1", new global::System.Data.DataColumn[] {
                                this.columnidLocation}, true));
                // Null is disallowed only for idLocation; the nine string columns accept DBNull,
                // which their row getters reject when read.
                this.columnidLocation.AllowDBNull = false;
                this.columnidLocation.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow NewLocationRow() {
                // NewRow goes through NewRowFromBuilder below, so the cast to LocationRow always
                // holds. The returned row is detached until it is passed to AddLocationRow.
                return ((LocationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LocationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LocationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLocationRow(LocationRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class LocationRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table is cached when the row is built, so each property call reaches its
            /// DataColumn without casting Table again.
            /// </summary>
            private LocationDataTable tableLocation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The row builder always comes from a LocationDataTable, through
                // NewRowFromBuilder, so this cast matches the table that created the row.
                this.tableLocation = ((LocationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idLocation {
                get {
                    // Unlike the string properties, this getter does not translate a DBNull value;
                    // the column disallows null once a row has been added.
                    return ((int)(this[this.tableLocation.idLocationColumn]));
                }
                set {
                    this[this.tableLocation.idLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // A DBNull value fails the string cast with InvalidCastException, which is
                        // rethrown as StrongTypingException naming the column. Each string
                        // property below follows the same pattern.
                        return ((string)(this[this.tableLocation.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    // Assignment goes through the DataRow indexer, so it is checked against the
                    // column's type and raises the table's column-change events.
                    this[this.tableLocation.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressLine1 {
                get {
                    try {
                        return ((string)(this[this.tableLocation.AddressLine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressLine1\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.AddressLine1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableLocation.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        // Reading a row after Delete or Remove fails inside the DataRow indexer
                        // before this cast is reached, so the StrongTypingException path covers
                        // only DBNull.
                        return ((string)(this[this.tableLocation.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tableLocation.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.ZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phone {
                get {
                    try {
                        return ((string)(this[this.tableLocation.PhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phone\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.PhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EMail {
                get {
                    try {
                        return ((string)(this[this.tableLocation.EMailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMail\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.EMailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressLine2 {
                get {
                    try {
                        return ((string)(this[this.tableLocation.AddressLine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressLine2\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.AddressLine2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Hours {
                get {
                    try {
                        // Hours is stored as free-form text with no parsing or validation of its
                        // own. Like the other string columns, a DBNull value makes this getter
                        // throw StrongTypingException.
                        return ((string)(this[this.tableLocation.HoursColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Hours\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.HoursColumn] = value;
                }
            }
        }
    }
}
