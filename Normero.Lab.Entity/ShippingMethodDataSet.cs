/*
 * Holds shipping methods and their price tiers in memory as a typed DataSet of two tables linked
 * on idShippingMethod. InitClass creates both tables, then a foreign key constraint on the tier
 * table and a relation over the same columns, so deleting or re-keying a method cascades to its
 * tiers and each tier has to match an existing method. The set caches its tables and the relation
 * in fields that InitVars rebinds after cloning, deserialization or removal; the tables do the
 * same for their columns. Typed rows read and write through those cached columns and move between
 * parent and children through the relation's name.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("ShippingMethodDataSet")]
    public class ShippingMethodDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached table reference; set by InitClass, rebound by InitVars, and null when the set
        /// lacks a ShippingMethod table.
        /// </summary>
        private ShippingMethodDataTable tableShippingMethod;
        
        /// <summary>
        /// Same rules as the ShippingMethod field, for the tier table.
        /// </summary>
        private ShippingMethodPriceTierDataTable tableShippingMethodPriceTier;
        
        /// <summary>
        /// Cached relation, looked up by name in InitVars; null if the relation is not in the set.
        /// </summary>
        private global::System.Data.DataRelation relationShippingMethodShippingMethodPriceTier;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override; IncludeSchema unless changed, and copied
        /// explicitly by Clone because the base class does not see this field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ShippingMethodDataSet() {
            // InitClass runs between BeginInit and EndInit, so creating both tables, the
            // constraint and the relation counts as one initialization step.
            this.BeginInit();
            this.InitClass();
            // One handler watches both the table and relation collections; it is subscribed after
            // InitClass, so the initial adds are not reported to it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor; the false argument tells the base not to build the schema
        /// itself, because the branches below do it for each serialization format.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ShippingMethodDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payloads already restore tables and relations in the base constructor, so
            // only the set's fields are bound; InitVars(false) leaves each table's column fields
            // to that table's own serialization constructor.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // Non-binary payloads carry the schema as an XML string under the XmlSchema key.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is read into a scratch DataSet first, so that both
            // tables can be recreated as their typed classes instead of plain DataTables.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["ShippingMethod"] != null)) {
                    // Each typed table is added only if the schema contains it; a missing one
                    // leaves its field null after InitVars.
                    base.Tables.Add(new ShippingMethodDataTable(ds.Tables["ShippingMethod"]));
                }
                if ((ds.Tables["ShippingMethodPriceTier"] != null)) {
                    base.Tables.Add(new ShippingMethodPriceTierDataTable(ds.Tables["ShippingMethodPriceTier"]));
                }
                // Set-level properties are taken from the scratch set so the restored instance
                // carries the serialized name, namespace, locale and constraint setting.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merging the data-less scratch set copies its schema into this set;
                // MissingSchemaAction.Add creates the columns, constraints and relation the typed
                // tables still lack.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds both table fields, their column fields and the relation field; the
                // relation lookup succeeds only once the Merge has brought the relation in.
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema string is read straight into this set.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows, so it has to follow the schema steps that create the
            // tables, columns and constraints they fill.
            this.GetSerializationData(info, context);
            // The handler is subscribed only after restoration, so tables and relations added
            // while rebuilding do not reach SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the cached method table; null if the table has been removed from the
        /// set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ShippingMethodDataTable ShippingMethod {
            get {
                return this.tableShippingMethod;
            }
        }
        
        /// <summary>
        /// Typed access to the cached tier table; null if the table has been removed from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ShippingMethodPriceTierDataTable ShippingMethodPriceTier {
            get {
                return this.tableShippingMethodPriceTier;
            }
        }
        
        /// <summary>
        /// Overridden so the mode is kept in this class's own field and shown in the property
        /// browser.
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
        /// Hides the base property only to keep it out of designer serialization; it returns the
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
        /// Same pattern as Tables, for the relation collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Base-class hook that builds the schema the same way as the public constructor, without
        /// subscribing SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone copies both tables and the relation into a new instance of this type, so
            // the cast holds.
            ShippingMethodDataSet cln = ((ShippingMethodDataSet)(base.Clone()));
            // Binds the clone's cached tables, columns and relation to its own copies, which typed
            // accessors on the clone need.
            cln.InitVars();
            // For example, a source set to ExcludeSchema gives a clone that also uses
            // ExcludeSchema instead of the IncludeSchema set by InitClass.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out the table collection,
        /// which InitClass rebuilds on construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same rule for the relation collection, which InitClass also rebuilds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Binds the table fields, their column fields and the relation field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Looks each table up by name, so a field becomes null when its table is absent.
            this.tableShippingMethod = ((ShippingMethodDataTable)(base.Tables["ShippingMethod"]));
            // With initTable false the column fields are left for each table to bind itself.
            if ((initTable == true)) {
                if ((this.tableShippingMethod != null)) {
                    this.tableShippingMethod.InitVars();
                }
            }
            this.tableShippingMethodPriceTier = ((ShippingMethodPriceTierDataTable)(base.Tables["ShippingMethodPriceTier"]));
            if ((initTable == true)) {
                if ((this.tableShippingMethodPriceTier != null)) {
                    this.tableShippingMethodPriceTier.InitVars();
                }
            }
            // Looked up by name on every call, so once the relation is removed from Relations this
            // field becomes null.
            this.relationShippingMethodShippingMethodPriceTier = this.Relations["ShippingMethodShippingMethodPriceTier"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Both tables are added to the set before the constraint and relation are created,
            // since those link columns of two tables in the same DataSet.
            this.DataSetName = "ShippingMethodDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/ShippingMethodDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableShippingMethod = new ShippingMethodDataTable();
            base.Tables.Add(this.tableShippingMethod);
            this.tableShippingMethodPriceTier = new ShippingMethodPriceTierDataTable();
            base.Tables.Add(this.tableShippingMethodPriceTier);
            global::System.Data.ForeignKeyConstraint fkc;
            // The foreign key ties each tier's idShippingMethod to a ShippingMethod key value and
            // is attached to the child table's constraints; the parent column is already unique as
            // that table's primary key.
            fkc = new global::System.Data.ForeignKeyConstraint("ShippingMethodShippingMethodPriceTier", new global::System.Data.DataColumn[] {
                        this.tableShippingMethod.idShippingMethodColumn}, new global::System.Data.DataColumn[] {
                        this.tableShippingMethodPriceTier.idShippingMethodColumn});
            this.tableShippingMethodPriceTier.Constraints.Add(fkc);
            // AcceptRejectRule.None: accepting or rejecting changes on a method row does not carry
            // over to its tier rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade: deleting a method row deletes its tiers, and changing its idShippingMethod,
            // for example from 3 to 7, rewrites 3 to 7 in each of its tiers.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The false argument stops the relation from creating constraints of its own, so the
            // foreign key above with its cascade rules stays the one constraint on this link.
            this.relationShippingMethodShippingMethodPriceTier = new global::System.Data.DataRelation("ShippingMethodShippingMethodPriceTier", new global::System.Data.DataColumn[] {
                        this.tableShippingMethod.idShippingMethodColumn}, new global::System.Data.DataColumn[] {
                        this.tableShippingMethodPriceTier.idShippingMethodColumn}, false);
            // Adding the relation gives rows the named parent and child lookups that
            // GetShippingMethodPriceTierRows and ShippingMethodRow use.
            this.Relations.Add(this.relationShippingMethodShippingMethodPriceTier);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // The handler sees additions and removals in either collection but acts only on
            // removals, rebinding so a removed table or relation stops being cached.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table of shipping methods whose columns come in the order idShippingMethod, Name,
        /// BasePrice. The tier table's AddShippingMethodPriceTierRow reads idShippingMethod from
        /// position 0, so that order matters outside this class too.
        /// </summary>
        [global::System.Serializable()]
        public class ShippingMethodDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are bound by InitClass for a new table and by InitVars for a cloned or
            /// restored one.
            /// </summary>
            private global::System.Data.DataColumn columnidShippingMethod;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnBasePrice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodDataTable() {
                // The name is set before InitClass adds the columns and key.
                this.TableName = "ShippingMethod";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Builds an empty typed shell that mirrors a schema table's name and settings, with no
            /// columns until a later Merge. The source table must belong to a DataSet, since its
            /// properties are compared with that set's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShippingMethodDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are set only when they differ from the
                // source set's values, so otherwise this table keeps inheriting them from the set
                // it joins.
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
            /// The base restores columns and rows; InitVars then binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ShippingMethodDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the cached fields, which stay null until InitClass or
            /// InitVars has run; the set's InitClass reads idShippingMethodColumn to build the
            /// constraint and relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idShippingMethodColumn {
                get {
                    return this.columnidShippingMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasePriceColumn {
                get {
                    return this.columnBasePrice;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count, exposed as a property hidden from the property browser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access in Rows order; an index outside 0 to Count - 1 makes Rows
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodRow this[int index] {
                get {
                    return ((ShippingMethodRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewShippingMethodRow; the key constraint rejects a null or
            /// repeated idShippingMethod.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddShippingMethodRow(ShippingMethodRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodRow AddShippingMethodRow(int idShippingMethod, string Name, decimal BasePrice) {
                ShippingMethodRow rowShippingMethodRow = ((ShippingMethodRow)(this.NewRow()));
                // Values are assigned by position, so this array must follow the order in which
                // InitClass adds the columns.
                object[] columnValuesArray = new object[] {
                        idShippingMethod,
                        Name,
                        BasePrice};
                rowShippingMethodRow.ItemArray = columnValuesArray;
                // Add enforces the primary key: adding idShippingMethod 2 twice makes the second
                // call throw ConstraintException, and that second row is not added.
                this.Rows.Add(rowShippingMethodRow);
                return rowShippingMethodRow;
            }
            
            /// <summary>
            /// Looks up by the primary key set in InitClass; returns null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodRow FindByidShippingMethod(int idShippingMethod) {
                return ((ShippingMethodRow)(this.Rows.Find(new object[] {
                            idShippingMethod})));
            }
            
            /// <summary>
            /// Yields the rows as DataRow objects, each castable to ShippingMethodRow because
            /// NewRowFromBuilder creates only that type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Copies the schema only; InitVars binds the clone's column fields to its own
                // columns.
                ShippingMethodDataTable cln = ((ShippingMethodDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations that need a fresh table, such as Clone, create this typed
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ShippingMethodDataTable();
            }
            
            /// <summary>
            /// Binds columns by name; a column missing from Columns leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidShippingMethod = base.Columns["idShippingMethod"];
                this.columnName = base.Columns["Name"];
                this.columnBasePrice = base.Columns["BasePrice"];
            }
            
            /// <summary>
            /// Creates the three columns, with idShippingMethod first, then makes idShippingMethod
            /// the primary key that the tier table's foreign key refers to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidShippingMethod = new global::System.Data.DataColumn("idShippingMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidShippingMethod);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnBasePrice = new global::System.Data.DataColumn("BasePrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasePrice);
                // The true argument makes this constraint the table's primary key, which Rows.Find
                // needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ShippingMethodKey1", new global::System.Data.DataColumn[] {
                                this.columnidShippingMethod}, true));
                // Key values may be neither null nor repeated; Unique matches the constraint
                // already added.
                this.columnidShippingMethod.AllowDBNull = false;
                this.columnidShippingMethod.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema; it becomes part of the table only
            /// once it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodRow NewShippingMethodRow() {
                return ((ShippingMethodRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row the base creates a ShippingMethodRow, which the casts in this class
            /// rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShippingMethodRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base, which uses it when it builds arrays of
            /// rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ShippingMethodRow);
            }
            
            /// <summary>
            /// Removes the method row outright; when the table is in the set, the cascade delete
            /// rule deletes its tier rows as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveShippingMethodRow(ShippingMethodRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed table of price tiers whose columns come in the order idShippingMethodPriceTier,
        /// idShippingMethod, MinimumWeight, Price. Its idShippingMethod column is the child side of
        /// the foreign key that the set adds.
        /// </summary>
        [global::System.Serializable()]
        public class ShippingMethodPriceTierDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are bound by InitClass for a new table and by InitVars for a cloned or
            /// restored one.
            /// </summary>
            private global::System.Data.DataColumn columnidShippingMethodPriceTier;
            
            private global::System.Data.DataColumn columnidShippingMethod;
            
            private global::System.Data.DataColumn columnMinimumWeight;
            
            private global::System.Data.DataColumn columnPrice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierDataTable() {
                // The name is set before InitClass adds the columns and key.
                this.TableName = "ShippingMethodPriceTier";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Builds an empty typed shell that mirrors a schema table's name and settings, with no
            /// columns until a later Merge. The source table must belong to a DataSet, since its
            /// properties are compared with that set's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShippingMethodPriceTierDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Settings are set only when they differ from the source set's values, so
                // otherwise this table keeps inheriting them from the set it joins.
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
            /// The base restores columns and rows; InitVars then binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ShippingMethodPriceTierDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the cached fields, which stay null until InitClass or
            /// InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idShippingMethodPriceTierColumn {
                get {
                    return this.columnidShippingMethodPriceTier;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idShippingMethodColumn {
                get {
                    return this.columnidShippingMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinimumWeightColumn {
                get {
                    return this.columnMinimumWeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count, exposed as a property hidden from the property browser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access in Rows order; an index outside 0 to Count - 1 makes Rows
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierRow this[int index] {
                get {
                    return ((ShippingMethodPriceTierRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewShippingMethodPriceTierRow; both the tier key and the foreign
            /// key are checked on Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddShippingMethodPriceTierRow(ShippingMethodPriceTierRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Takes the parent method row instead of a raw id and copies its column 0, which is
            /// idShippingMethod by the method table's column order; for example, a parent whose
            /// idShippingMethod is 3 gives the new tier idShippingMethod 3. A null parent fails at
            /// that indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierRow AddShippingMethodPriceTierRow(int idShippingMethodPriceTier, ShippingMethodRow parentShippingMethodRowByShippingMethodShippingMethodPriceTier, decimal MinimumWeight, decimal Price) {
                ShippingMethodPriceTierRow rowShippingMethodPriceTierRow = ((ShippingMethodPriceTierRow)(this.NewRow()));
                // Values are assigned by position, so this array must follow the order in which
                // InitClass adds the columns.
                object[] columnValuesArray = new object[] {
                        idShippingMethodPriceTier,
                        parentShippingMethodRowByShippingMethodShippingMethodPriceTier[0],
                        MinimumWeight,
                        Price};
                rowShippingMethodPriceTierRow.ItemArray = columnValuesArray;
                // Add checks both constraints: a repeated tier id is rejected, and so is a tier
                // whose idShippingMethod has no row in the ShippingMethod table, so the parent
                // must be added before its tiers.
                this.Rows.Add(rowShippingMethodPriceTierRow);
                return rowShippingMethodPriceTierRow;
            }
            
            /// <summary>
            /// Looks up by the tier's primary key; returns null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierRow FindByidShippingMethodPriceTier(int idShippingMethodPriceTier) {
                return ((ShippingMethodPriceTierRow)(this.Rows.Find(new object[] {
                            idShippingMethodPriceTier})));
            }
            
            /// <summary>
            /// Yields the rows as DataRow objects, each castable to ShippingMethodPriceTierRow
            /// because NewRowFromBuilder creates only that type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // Copies the schema only; InitVars binds the clone's column fields to its own
                // columns.
                ShippingMethodPriceTierDataTable cln = ((ShippingMethodPriceTierDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations that need a fresh table, such as Clone, create this typed
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ShippingMethodPriceTierDataTable();
            }
            
            /// <summary>
            /// Binds columns by name; a column missing from Columns leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidShippingMethodPriceTier = base.Columns["idShippingMethodPriceTier"];
                this.columnidShippingMethod = base.Columns["idShippingMethod"];
                this.columnMinimumWeight = base.Columns["MinimumWeight"];
                this.columnPrice = base.Columns["Price"];
            }
            
            /// <summary>
            /// Creates the four columns and makes idShippingMethodPriceTier the primary key;
            /// idShippingMethod stays nullable, and its foreign key is added by the set's
            /// InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidShippingMethodPriceTier = new global::System.Data.DataColumn("idShippingMethodPriceTier", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidShippingMethodPriceTier);
                this.columnidShippingMethod = new global::System.Data.DataColumn("idShippingMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidShippingMethod);
                this.columnMinimumWeight = new global::System.Data.DataColumn("MinimumWeight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumWeight);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                // The true argument makes this constraint the table's primary key, which Rows.Find
                // needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ShippingMethodPriceTierKey1", new global::System.Data.DataColumn[] {
                                this.columnidShippingMethodPriceTier}, true));
                // Key values may be neither null nor repeated; Unique matches the constraint
                // already added.
                this.columnidShippingMethodPriceTier.AllowDBNull = false;
                this.columnidShippingMethodPriceTier.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema; it becomes part of the table only
            /// once it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierRow NewShippingMethodPriceTierRow() {
                return ((ShippingMethodPriceTierRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row the base creates a ShippingMethodPriceTierRow, which the casts in
            /// this class and the typed child-row array rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShippingMethodPriceTierRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base, which uses it when it builds arrays of
            /// rows, such as the one GetShippingMethodPriceTierRows casts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ShippingMethodPriceTierRow);
            }
            
            /// <summary>
            /// Removes the tier row outright; its parent method row is not affected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveShippingMethodPriceTierRow(ShippingMethodPriceTierRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ShippingMethodRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table cached at construction, so each property can reach the typed column
            /// fields.
            /// </summary>
            private ShippingMethodDataTable tableShippingMethod;
            
            /// <summary>
            /// Rows are built through the table's NewRowFromBuilder, so Table is a
            /// ShippingMethodDataTable here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShippingMethodRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShippingMethod = ((ShippingMethodDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idShippingMethod {
                get {
                    // Unlike the other getters, this one does not wrap a failed cast in
                    // StrongTypingException.
                    return ((int)(this[this.tableShippingMethod.idShippingMethodColumn]));
                }
                set {
                    // With EnforceConstraints on, a value already used by another method throws;
                    // otherwise the cascade update rule rewrites the idShippingMethod of this
                    // method's tiers to the new value.
                    this[this.tableShippingMethod.idShippingMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // A DBNull value fails the cast with InvalidCastException, which is
                        // rethrown as StrongTypingException with the original kept as the inner
                        // exception.
                        return ((string)(this[this.tableShippingMethod.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'ShippingMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShippingMethod.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BasePrice {
                get {
                    try {
                        // Same DBNull rule as Name; the column holds decimal values.
                        return ((decimal)(this[this.tableShippingMethod.BasePriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BasePrice\' in table \'ShippingMethod\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShippingMethod.BasePriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns this method's tiers through the named relation, or an empty array when the
            /// table has no child relation of that name; the cast to the typed array holds because
            /// the base builds it with the child table's row type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodPriceTierRow[] GetShippingMethodPriceTierRows() {
                if ((this.Table.ChildRelations["ShippingMethodShippingMethodPriceTier"] == null)) {
                    return new ShippingMethodPriceTierRow[0];
                }
                else {
                    return ((ShippingMethodPriceTierRow[])(base.GetChildRows(this.Table.ChildRelations["ShippingMethodShippingMethodPriceTier"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ShippingMethodPriceTierRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table cached at construction, so each property can reach the typed column
            /// fields.
            /// </summary>
            private ShippingMethodPriceTierDataTable tableShippingMethodPriceTier;
            
            /// <summary>
            /// Rows are built through the table's NewRowFromBuilder, so Table is a
            /// ShippingMethodPriceTierDataTable here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShippingMethodPriceTierRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShippingMethodPriceTier = ((ShippingMethodPriceTierDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idShippingMethodPriceTier {
                get {
                    // Unlike the other getters, this one does not wrap a failed cast in
                    // StrongTypingException.
                    return ((int)(this[this.tableShippingMethodPriceTier.idShippingMethodPriceTierColumn]));
                }
                set {
                    this[this.tableShippingMethodPriceTier.idShippingMethodPriceTierColumn] = value;
                }
            }
            
            /// <summary>
            /// This column may hold DBNull, since only the tier key is declared non-nullable;
            /// reading a DBNull value throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idShippingMethod {
                get {
                    try {
                        return ((int)(this[this.tableShippingMethodPriceTier.idShippingMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idShippingMethod\' in table \'ShippingMethodPriceTier\' is DBNull.", e);
                    }
                }
                set {
                    // With EnforceConstraints on, a value that matches no ShippingMethod key is
                    // rejected by the foreign key.
                    this[this.tableShippingMethodPriceTier.idShippingMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MinimumWeight {
                get {
                    try {
                        // Same DBNull rule as idShippingMethod; the column holds decimal values.
                        return ((decimal)(this[this.tableShippingMethodPriceTier.MinimumWeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinimumWeight\' in table \'ShippingMethodPriceTier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShippingMethodPriceTier.MinimumWeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price {
                get {
                    try {
                        // Same DBNull rule as idShippingMethod; the column holds decimal values.
                        return ((decimal)(this[this.tableShippingMethodPriceTier.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'ShippingMethodPriceTier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShippingMethodPriceTier.PriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShippingMethodRow ShippingMethodRow {
                get {
                    // Finds the method whose idShippingMethod equals this tier's through the named
                    // relation; returns null when no method row has that value.
                    return ((ShippingMethodRow)(this.GetParentRow(this.Table.ParentRelations["ShippingMethodShippingMethodPriceTier"])));
                }
                set {
                    // Setting a parent writes that method's idShippingMethod into this tier
                    // through the relation.
                    this.SetParentRow(value, this.Table.ParentRelations["ShippingMethodShippingMethodPriceTier"]);
                }
            }
        }
    }
}
