/*
 * Defines an in-memory cache of dealers and the child accounts that belong to them, built on
 * System.Data. DealerDataSet holds two typed tables, Dealer and ChildAccount, and links
 * Dealer.idDealer to ChildAccount.idParent with a cascading foreign key and a relation that share
 * the name "DealerChildAccount". Each table keeps its DataColumn objects in fields and creates
 * typed rows whose properties read and write through those columns. After a clone, a
 * deserialization or the removal of a table or relation, InitVars must run again so that the
 * cached table, column and relation fields point at the live schema objects. Typed event-argument
 * classes and delegates carry row-change notifications from each table to its listeners.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DealerDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DealerDataSet : System.Data.DataSet {

        /// <summary>
        /// Cached reference to the ChildAccount table in base.Tables. It is set by InitClass and
        /// refreshed by InitVars, so it becomes null if the table is removed or is missing from a
        /// deserialized schema.
        /// </summary>
        private ChildAccountDataTable tableChildAccount;

        /// <summary>
        /// Cached reference to the Dealer table. It follows the same rules as tableChildAccount:
        /// InitClass sets it, InitVars refreshes it from base.Tables["Dealer"], and it is null when
        /// no table of that name exists.
        /// </summary>
        private DealerDataTable tableDealer;

        /// <summary>
        /// Cached reference to the "DealerChildAccount" relation. InitVars reads it back from
        /// Relations by name, so renaming the relation without also changing InitVars leaves this
        /// field null.
        /// </summary>
        private global::System.Data.DataRelation relationDealerChildAccount;

        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts at IncludeSchema, so
        /// the serialized form carries the schema unless a caller changes it, and Clone copies it
        /// to the new instance.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds a new, empty set with both tables, the foreign key and the relation already
        /// defined. Callers can add rows as soon as construction returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DealerDataSet() {
            // BeginInit and EndInit bracket the schema build so that the DataSet treats table,
            // constraint and relation creation as a single initialization step.
            this.BeginInit();
            // InitClass creates the tables, columns, constraint and relation and fills the cached
            // fields. Everything below relies on those fields being set.
            this.InitClass();
            // One handler is shared by both collections. It is attached only after InitClass has
            // added the tables and the relation, and it acts only on removals, so building the
            // schema never triggers a rebind.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. The base call passes false so that the base class builds no
        /// schema itself. The body then rebuilds the schema by one of three routes: binary format,
        /// XML with the schema included, or XML without the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DealerDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In binary format the tables come back as typed instances whose own deserialization
            // constructors have already bound their column fields. For that reason only the
            // dataset-level fields are rebound here, which is what InitVars(false) does.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // Passing false skips each table's InitVars; those tables already rebound
                // themselves during their own deserialization.
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                // The binary path returns early, so none of the schema parsing or
                // GetSerializationData below runs for it.
                return;
            }
            // The XML routes store the whole schema as a string under the key "XmlSchema". The
            // same text is parsed on both routes below.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is parsed into a scratch untyped DataSet first. Its
            // tables are then rebuilt here as typed shells.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Only the schema is read at this point; the row data is loaded further down by
                // GetSerializationData.
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Each known table name gets a typed shell only if the parsed schema contains it.
                // A missing table is skipped and its cached field stays null after InitVars.
                if ((ds.Tables["ChildAccount"] != null)) {
                    // The copy constructor copies only table-level settings, not columns; the
                    // Merge below supplies the columns.
                    base.Tables.Add(new ChildAccountDataTable(ds.Tables["ChildAccount"]));
                }
                if ((ds.Tables["Dealer"] != null)) {
                    base.Tables.Add(new DealerDataTable(ds.Tables["Dealer"]));
                }
                // The dataset-level settings are copied from the parsed schema so that this
                // instance keeps the serialized name, prefix, namespace, locale, case sensitivity
                // and constraint switch.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add copies into the matching typed shells the
                // columns, constraints and relations they still lack, matched by table name. The
                // false argument means incoming values do not keep pending changes in preference
                // to existing ones; at this point the shells hold no rows anyway.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // The parameterless InitVars rebinds both the dataset fields and every table's
                // column fields to the objects that Merge has just created.
                this.InitVars();
            }
            else {
                // Without an embedded-schema mode, the schema string is read straight into this
                // instance.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data into whichever tables now exist. This must run after
            // the schema is in place so that the rows have columns to fill.
            this.GetSerializationData(info, context);
            // The removal handler is attached last, after all tables and relations have been
            // added, just as in the public constructor.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Typed access to the ChildAccount table. It returns the cached field, which is null if
        /// the table was removed or was absent on load.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ChildAccountDataTable ChildAccount {
            get {
                return this.tableChildAccount;
            }
        }
        
        /// <summary>
        /// Typed access to the Dealer table. Like ChildAccount, it returns the cached field and is
        /// null after the table is removed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DealerDataTable Dealer {
            get {
                return this.tableDealer;
            }
        }

        /// <summary>
        /// Overrides the base property so the value lives in _schemaSerializationMode. It decides
        /// whether the schema is written into serialized output and which branch the
        /// deserialization constructor and ReadXmlSerializable take.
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
        /// Hides the base property only to mark it as hidden from designer serialization. The same
        /// collection is returned, so removing a table through it still triggers SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hides the base Relations property for the same designer reason. Removing the relation
        /// through it clears relationDealerChildAccount through SchemaChanged and InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// The base DataSet calls this override when it has to build the typed schema itself. It
        /// repeats the schema build from the public constructor but does not attach the
        /// SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Clones the schema without the rows. The base clone creates new table, column and
        /// relation objects, so the copy's cached fields are rebound before the copy is returned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DealerDataSet cln = ((DealerDataSet)(base.Clone()));
            // Without this call the clone's typed fields would be unset or would point at objects
            // that do not belong to the clone, and typed access such as cln.Dealer would not work.
            cln.InitVars();
            // The mode is kept in a field of this class, so it is copied over explicitly here.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out the Tables collection,
        /// because InitClass rebuilds it in code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returns false for Relations for the same reason as for Tables: InitClass recreates the
        /// relation in code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads this set from XML when it is used through XmlSerializer. It mirrors the
        /// deserialization constructor: it wraps parsed tables as typed shells, or reads directly
        /// into the existing schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // The reader is examined to decide whether the incoming XML carries its own schema.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties the set, including its tables, so the typed shells added below do
                // not collide with tables that already exist.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // With an included schema, ReadXml on the scratch set loads both schema and rows,
                // so the Merge further down brings the data in as well.
                ds.ReadXml(reader);
                // As in the deserialization constructor, a table missing from the input is skipped
                // and its typed field ends up null.
                if ((ds.Tables["ChildAccount"] != null)) {
                    base.Tables.Add(new ChildAccountDataTable(ds.Tables["ChildAccount"]));
                }
                if ((ds.Tables["Dealer"] != null)) {
                    base.Tables.Add(new DealerDataTable(ds.Tables["Dealer"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge adds the missing columns, constraints and relations to the empty typed
                // shells and copies the rows. InitVars then binds all cached fields.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an embedded schema, the XML is read into the schema this instance
                // already has.
                this.ReadXml(reader);
                // Rebinding after ReadXml keeps the cached fields in step if reading changed the
                // schema objects.
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces an XmlSchema object from this set's current schema. It does so by writing the
        /// schema to an in-memory stream and parsing that stream back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding tells XmlTextWriter to use its default encoding. The MemoryStream is
            // not disposed; it is only read once, just below.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream is rewound to the start; otherwise XmlSchema.Read would begin at the end
            // of what was just written and find nothing.
            stream.Position = 0;
            // The null validation handler means schema errors during this read are raised as
            // exceptions rather than reported to a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Full rebind: the dataset-level fields plus every table's column fields. Call it after
        /// any operation that replaces schema objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Rebinds the table and relation fields by name. When initTable is true it also tells each
        /// table that exists to rebind its column fields. A table name that is not found simply
        /// leaves that field null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The direct cast throws InvalidCastException if a table named "ChildAccount" exists
            // but is a plain DataTable rather than the typed class.
            this.tableChildAccount = ((ChildAccountDataTable)(base.Tables["ChildAccount"]));
            // The table's own rebind is skipped when initTable is false, which the binary
            // deserialization path relies on.
            if ((initTable == true)) {
                if ((this.tableChildAccount != null)) {
                    this.tableChildAccount.InitVars();
                }
            }
            this.tableDealer = ((DealerDataTable)(base.Tables["Dealer"]));
            if ((initTable == true)) {
                if ((this.tableDealer != null)) {
                    this.tableDealer.InitVars();
                }
            }
            // The relation is looked up by the same name that InitClass uses. The field is null if
            // the relation was removed.
            this.relationDealerChildAccount = this.Relations["DealerChildAccount"];
        }
        
        /// <summary>
        /// Builds the complete schema in a fixed order: dataset settings, both tables, the
        /// foreign-key constraint, then the relation. The constraint and the relation both use the
        /// column fields set by each table's InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // These dataset-level values, together with the namespace set on the next lines,
            // determine the XML root and namespace used when this set is serialized.
            this.DataSetName = "DealerDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/DealerDataSet.xsd";
            // With constraints enforced, adding a ChildAccount row whose idParent matches no
            // Dealer.idDealer throws. For example, if dealers 0 and 1 exist, a child with idParent
            // 5 is rejected.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The tables must be added before the constraint and the relation, because both of
            // those refer to columns that belong to these tables.
            this.tableChildAccount = new ChildAccountDataTable();
            base.Tables.Add(this.tableChildAccount);
            this.tableDealer = new DealerDataTable();
            base.Tables.Add(this.tableDealer);
            global::System.Data.ForeignKeyConstraint fkc;
            // The constraint's parent column is Dealer.idDealer and its child column is
            // ChildAccount.idParent. It shares the name "DealerChildAccount" with the relation
            // created below.
            fkc = new global::System.Data.ForeignKeyConstraint("DealerChildAccount", new global::System.Data.DataColumn[] {
                        this.tableDealer.idDealerColumn}, new global::System.Data.DataColumn[] {
                        this.tableChildAccount.idParentColumn});
            // The constraint is placed in the child table's Constraints, as a foreign key belongs
            // to the table that holds the referencing column.
            this.tableChildAccount.Constraints.Add(fkc);
            // AcceptRejectRule.None means that calling AcceptChanges or RejectChanges on a Dealer
            // row does not cascade those calls to its ChildAccount rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // With the Cascade delete rule, deleting a Dealer row also deletes every ChildAccount
            // row whose idParent equals its idDealer.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // With the Cascade update rule, a change to a Dealer's idDealer is pushed into the
            // idParent of its children.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The final false means the relation creates no constraints of its own; the foreign
            // key added above already enforces the link. Passing true here would try to create a
            // second constraint for the same columns.
            this.relationDealerChildAccount = new global::System.Data.DataRelation("DealerChildAccount", new global::System.Data.DataColumn[] {
                        this.tableDealer.idDealerColumn}, new global::System.Data.DataColumn[] {
                        this.tableChildAccount.idParentColumn}, false);
            // Adding the relation makes GetParentRow and GetChildRows work, which is what
            // ChildAccountRow.DealerRow and DealerRow.GetChildAccountRows rely on.
            this.Relations.Add(this.relationDealerChildAccount);
        }

        /// <summary>
        /// The component model finds ShouldSerialize followed by a property name by convention.
        /// Returning false keeps the ChildAccount property out of designer serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeChildAccount() {
            return false;
        }
        
        /// <summary>
        /// Returns false for the Dealer property, for the same designer reason as
        /// ShouldSerializeChildAccount.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDealer() {
            return false;
        }
        
        /// <summary>
        /// Shared handler for changes to the Tables and Relations collections. Only removals
        /// matter, because a removed table or relation must not stay referenced by the cached
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Additions are ignored, so a table or relation added later with a matching name is
            // not picked up until InitVars is called some other way.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Schema provider named in this class's XmlSchemaProvider attribute. It adds the full
        /// dataset schema to the supplied set and returns a type made of a single "any" element in
        /// this set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A new, empty instance is created on every call just to obtain the schema and the
            // namespace.
            DealerDataSet ds = new DealerDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The full schema is added to the caller's set, so that the "any" wildcard below can
            // resolve against the elements this set defines.
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // The wildcard is limited to this set's own XML namespace, as set in InitClass.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        /// <summary>
        /// Typed table for child accounts. Every column is read-only, and every column except
        /// AccountNumber rejects DBNull. The table has no primary key, so it offers no Find method.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChildAccountDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Column fields are assigned in InitClass and reassigned by name in InitVars. They are
            /// read by the typed properties of ChildAccountRow.
            /// </summary>
            private global::System.Data.DataColumn columnidDealer;

            /// <summary>
            /// Child side of the DealerChildAccount foreign key, which is matched against
            /// Dealer.idDealer.
            /// </summary>
            private global::System.Data.DataColumn columnidParent;

            private global::System.Data.DataColumn columnAccountNumber;

            private global::System.Data.DataColumn columnAccessCode;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyPhone;

            private global::System.Data.DataColumn columnCompanyWebSite;

            private global::System.Data.DataColumn columnCompanyAddress;

            private global::System.Data.DataColumn columnCompanyCity;

            private global::System.Data.DataColumn columnCompanyState;

            private global::System.Data.DataColumn columnCompanyZip;

            private global::System.Data.DataColumn columnCompanyCountry;

            private global::System.Data.DataColumn columnPaymentEnabled;

            /// <summary>
            /// Creates the table with its full column set; the dataset's InitClass uses this
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountDataTable() {
                // The name is set before the columns are built. InitVars in DealerDataSet finds
                // the table by this name.
                this.TableName = "ChildAccount";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Used only when rebuilding from a parsed schema. It copies the table-level settings
            /// but no columns; a later Merge supplies the columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChildAccountDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // A setting is copied only when it differs from the source DataSet's value, so a
                // table that matched its DataSet keeps following the DataSet it joins. The source
                // table must belong to a DataSet, because table.DataSet is read without a null
                // check.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, so two culture objects that have the
                // same name count as equal and are not copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // The namespace is copied only when the table overrode the dataset's namespace.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization constructor. The base class restores the columns and rows, then
            /// InitVars binds the column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ChildAccountDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Column accessors return the cached fields. They are null until InitClass or InitVars
            /// has run, and null for a column missing from a loaded schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            /// <summary>
            /// The foreign-key column and the relation both use this accessor to reach the idParent
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idParentColumn {
                get {
                    return this.columnidParent;
                }
            }
            
            /// <summary>
            /// Each remaining accessor follows the same pattern; the row properties of
            /// ChildAccountRow use them as indexers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccountNumberColumn {
                get {
                    return this.columnAccountNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccessCodeColumn {
                get {
                    return this.columnAccessCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyWebSiteColumn {
                get {
                    return this.columnCompanyWebSite;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCityColumn {
                get {
                    return this.columnCompanyCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyStateColumn {
                get {
                    return this.columnCompanyState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyZipColumn {
                get {
                    return this.columnCompanyZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCountryColumn {
                get {
                    return this.columnCompanyCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentEnabledColumn {
                get {
                    return this.columnPaymentEnabled;
                }
            }

            /// <summary>
            /// Same value as Rows.Count. It includes rows in the Deleted state that have not yet
            /// been accepted, because Rows still contains them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the given position to the typed row. An index outside 0 to Count-1
            /// throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRow this[int index] {
                get {
                    return ((ChildAccountRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised after the base OnRowChanging has run, with the typed row and the action. See
            /// OnRowChanging below.
            /// </summary>
            public event ChildAccountRowChangeEventHandler ChildAccountRowChanging;
            
            /// <summary>
            /// Raised after any change to a row has been committed, once the base event has fired.
            /// </summary>
            public event ChildAccountRowChangeEventHandler ChildAccountRowChanged;
            
            /// <summary>
            /// Raised before a row is deleted, which includes deletes cascaded from a Dealer row.
            /// </summary>
            public event ChildAccountRowChangeEventHandler ChildAccountRowDeleting;
            
            /// <summary>
            /// Raised after a row has been deleted; by then the row may be in the Deleted state.
            /// </summary>
            public event ChildAccountRowChangeEventHandler ChildAccountRowDeleted;
            
            /// <summary>
            /// Adds a row the caller built, usually one obtained from NewChildAccountRow. Adding a
            /// row that already belongs to a table throws from Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddChildAccountRow(ChildAccountRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a row in one call. The idParent value is taken from the given
            /// dealer row rather than passed in as a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRow AddChildAccountRow(int idDealer, DealerRow parentDealerRowByDealerChildAccount, string AccountNumber, string AccessCode, string CompanyName, string CompanyPhone, string CompanyWebSite, string CompanyAddress, string CompanyCity, string CompanyState, string CompanyZip, string CompanyCountry, bool PaymentEnabled) {
                // NewRow returns a ChildAccountRow because of the NewRowFromBuilder override.
                ChildAccountRow rowChildAccountRow = ((ChildAccountRow)(this.NewRow()));
                // The array order must match the column order in InitClass: idDealer, idParent,
                // the ten strings, then PaymentEnabled.
                object[] columnValuesArray = new object[] {
                        idDealer,
                        parentDealerRowByDealerChildAccount[0],
                        AccountNumber,
                        AccessCode,
                        CompanyName,
                        CompanyPhone,
                        CompanyWebSite,
                        CompanyAddress,
                        CompanyCity,
                        CompanyState,
                        CompanyZip,
                        CompanyCountry,
                        PaymentEnabled};
                // The row is still detached, so the read-only columns can be filled at this point;
                // once the row is in the table, assigning them throws ReadOnlyException.
                rowChildAccountRow.ItemArray = columnValuesArray;
                // Adding the row checks AllowDBNull and the foreign key. A null string for a
                // non-null column, or an idParent with no matching dealer, throws at this point.
                this.Rows.Add(rowChildAccountRow);
                return rowChildAccountRow;
            }
            
            /// <summary>
            /// Enumerates the same DataRow objects as Rows, in order. Each item is a
            /// ChildAccountRow but is typed as object, so callers must cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the columns without rows. The clone's column fields are rebound because the
            /// base class created new column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ChildAccountDataTable cln = ((ChildAccountDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Called by the base class when it needs a new table of this type, for example during
            /// Clone or Copy, so the result stays typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ChildAccountDataTable();
            }
            
            /// <summary>
            /// Looks up every column field again by column name. A name that is not found leaves
            /// the field null, and later typed access to that column fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidDealer = base.Columns["idDealer"];
                this.columnidParent = base.Columns["idParent"];
                this.columnAccountNumber = base.Columns["AccountNumber"];
                this.columnAccessCode = base.Columns["AccessCode"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyWebSite = base.Columns["CompanyWebSite"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyCity = base.Columns["CompanyCity"];
                this.columnCompanyState = base.Columns["CompanyState"];
                this.columnCompanyZip = base.Columns["CompanyZip"];
                this.columnCompanyCountry = base.Columns["CompanyCountry"];
                this.columnPaymentEnabled = base.Columns["PaymentEnabled"];
            }
            
            /// <summary>
            /// Creates the thirteen columns in a fixed order, then sets nullability and read-only
            /// flags. The order defines the positions that AddChildAccountRow and ItemArray rely
            /// on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The two integer keys come first: idDealer holds this account's own number and
                // idParent links it to a dealer.
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnidParent = new global::System.Data.DataColumn("idParent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidParent);
                this.columnAccountNumber = new global::System.Data.DataColumn("AccountNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountNumber);
                this.columnAccessCode = new global::System.Data.DataColumn("AccessCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccessCode);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyWebSite = new global::System.Data.DataColumn("CompanyWebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyWebSite);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyCity = new global::System.Data.DataColumn("CompanyCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCity);
                this.columnCompanyState = new global::System.Data.DataColumn("CompanyState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyState);
                this.columnCompanyZip = new global::System.Data.DataColumn("CompanyZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyZip);
                this.columnCompanyCountry = new global::System.Data.DataColumn("CompanyCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCountry);
                // PaymentEnabled is the only boolean column in this table.
                this.columnPaymentEnabled = new global::System.Data.DataColumn("PaymentEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentEnabled);
                // The flags are applied after every column exists. AllowDBNull false makes
                // Rows.Add reject a row that leaves that column empty.
                this.columnidDealer.AllowDBNull = false;
                this.columnidDealer.ReadOnly = true;
                this.columnidParent.AllowDBNull = false;
                this.columnidParent.ReadOnly = true;
                // AccountNumber is read-only but is the only column that can hold DBNull, which is
                // why it alone has IsAccountNumberNull and SetAccountNumberNull.
                this.columnAccountNumber.ReadOnly = true;
                // The remaining columns are all both non-null and read-only. Their values must be
                // supplied before the row is added and cannot be changed afterwards.
                this.columnAccessCode.AllowDBNull = false;
                this.columnAccessCode.ReadOnly = true;
                this.columnCompanyName.AllowDBNull = false;
                this.columnCompanyName.ReadOnly = true;
                this.columnCompanyPhone.AllowDBNull = false;
                this.columnCompanyPhone.ReadOnly = true;
                this.columnCompanyWebSite.AllowDBNull = false;
                this.columnCompanyWebSite.ReadOnly = true;
                this.columnCompanyAddress.AllowDBNull = false;
                this.columnCompanyAddress.ReadOnly = true;
                this.columnCompanyCity.AllowDBNull = false;
                this.columnCompanyCity.ReadOnly = true;
                this.columnCompanyState.AllowDBNull = false;
                this.columnCompanyState.ReadOnly = true;
                this.columnCompanyZip.AllowDBNull = false;
                this.columnCompanyZip.ReadOnly = true;
                this.columnCompanyCountry.AllowDBNull = false;
                this.columnCompanyCountry.ReadOnly = true;
                this.columnPaymentEnabled.AllowDBNull = false;
                this.columnPaymentEnabled.ReadOnly = true;
            }
            
            /// <summary>
            /// Returns a detached row that has the table's schema but is not yet added.
            /// AddChildAccountRow(ChildAccountRow) or Rows.Add must be called to insert it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRow NewChildAccountRow() {
                return ((ChildAccountRow)(this.NewRow()));
            }

            /// <summary>
            /// The base class calls this whenever it creates a row, which is what makes NewRow and
            /// loaded rows instances of ChildAccountRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChildAccountRow(builder);
            }
            
            /// <summary>
            /// Tells the base class the row type. It also lets GetChildRows on a Dealer row build a
            /// ChildAccountRow array, which DealerRow.GetChildAccountRows casts directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChildAccountRow);
            }
            
            /// <summary>
            /// The base event fires first, then the typed event with the same row and action.
            /// Listeners on the untyped RowChanged event therefore run before listeners on
            /// ChildAccountRowChanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // Raising only when a handler is attached avoids creating an event object nobody
                // would receive.
                if ((this.ChildAccountRowChanged != null)) {
                    this.ChildAccountRowChanged(this, new ChildAccountRowChangeEvent(((ChildAccountRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same ordering as OnRowChanged, but before the change is applied. A handler that
            /// throws here stops the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ChildAccountRowChanging != null)) {
                    this.ChildAccountRowChanging(this, new ChildAccountRowChangeEvent(((ChildAccountRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed counterpart raised after a deletion. It also fires for rows removed through
            /// the cascade from a Dealer row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ChildAccountRowDeleted != null)) {
                    this.ChildAccountRowDeleted(this, new ChildAccountRowChangeEvent(((ChildAccountRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed counterpart raised before deletion. The row still has its current values at
            /// this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ChildAccountRowDeleting != null)) {
                    this.ChildAccountRowDeleting(this, new ChildAccountRowChangeEvent(((ChildAccountRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and drops it from the collection at once, so it does not
            /// linger in the Deleted state to be accepted later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveChildAccountRow(ChildAccountRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Schema provider named in the table's XmlSchemaProvider attribute. It adds the full
            /// dataset schema to the set and describes this table as lax schema content followed by
            /// a diffgram element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new, empty DealerDataSet is built on every call only to obtain its schema and
                // namespace.
                DealerDataSet ds = new DealerDataSet();
                xs.Add(ds.GetSchemaSerializable());
                // The first wildcard accepts zero or more elements from the XML Schema namespace,
                // which is where an inline schema appears.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // A MaxOccurs of decimal.MaxValue is how this schema API expresses "unbounded".
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard requires exactly one element from the diffgram namespace,
                // the format that carries the row data. Lax processing validates content only
                // where a matching schema is known.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs 1 makes the diffgram element mandatory, unlike the optional schema
                // elements before it.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed "namespace" attribute ties the table type to the dataset namespace set
                // in InitClass.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // The fixed "tableTypeName" attribute records which typed table class the XML maps
                // to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ChildAccountDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Typed table for dealers. It holds 37 columns, with idDealer as an auto-increment primary
        /// key, and is the parent side of the DealerChildAccount relation. Unlike ChildAccount,
        /// only idDealer is read-only.
        /// </summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DealerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Primary key column: auto-increment, unique and read-only. FindByidDealer relies on
            /// it being the primary key.
            /// </summary>
            private global::System.Data.DataColumn columnidDealer;

            /// <summary>
            /// Nullable integer. Nothing in this schema links it to another table; only
            /// ChildAccount.idParent takes part in the relation.
            /// </summary>
            private global::System.Data.DataColumn columnidParent;

            private global::System.Data.DataColumn columnAccountNumber;

            private global::System.Data.DataColumn columnAccessCode;

            private global::System.Data.DataColumn columnCompanyName;

            private global::System.Data.DataColumn columnCompanyContactName;

            private global::System.Data.DataColumn columnCompanyContactPhone;

            private global::System.Data.DataColumn columnCompanyEmail;

            private global::System.Data.DataColumn columnCompanyPhone;

            private global::System.Data.DataColumn columnCompanyWebSite;

            private global::System.Data.DataColumn columnCompanyAddress;

            private global::System.Data.DataColumn columnCompanyCity;

            private global::System.Data.DataColumn columnCompanyState;

            private global::System.Data.DataColumn columnCompanyZip;

            private global::System.Data.DataColumn columnCompanyCountry;

            private global::System.Data.DataColumn columnOrganization;

            private global::System.Data.DataColumn columnVirtualDirectory;

            private global::System.Data.DataColumn columnDigitalLab;

            /// <summary>
            /// PaymentEnabled is one of the three non-null columns that are not strings, together
            /// with idDealer and Deleted.
            /// </summary>
            private global::System.Data.DataColumn columnPaymentEnabled;

            private global::System.Data.DataColumn columnPaymentProvider;

            private global::System.Data.DataColumn columnPaymentLogin;

            private global::System.Data.DataColumn columnPaymentPassword;

            private global::System.Data.DataColumn columnPaymentTransactionKey;

            /// <summary>
            /// Deleted is an ordinary non-null boolean column. It is independent of the DataRow
            /// Deleted state that RemoveDealerRow causes.
            /// </summary>
            private global::System.Data.DataColumn columnDeleted;

            private global::System.Data.DataColumn columnPrintingPartner;

            private global::System.Data.DataColumn columnLastContactDate;

            private global::System.Data.DataColumn columnSignUpDate;

            private global::System.Data.DataColumn columnLabInstallDate;

            private global::System.Data.DataColumn columnInvoice;

            private global::System.Data.DataColumn columnBundle;

            private global::System.Data.DataColumn columnStores;

            private global::System.Data.DataColumn columnPFVersion;

            private global::System.Data.DataColumn columnPVCustom;

            /// <summary>
            /// The columns from CCAccountNumber onward are the last four in the column order and
            /// are all nullable.
            /// </summary>
            private global::System.Data.DataColumn columnCCAccountNumber;

            private global::System.Data.DataColumn columnCCExpirationDate;

            private global::System.Data.DataColumn columnCCCcv;

            private global::System.Data.DataColumn columnCCName;
            
            /// <summary>
            /// Creates the table with all of its columns and the primary-key constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerDataTable() {
                // The name is set first, so that DealerDataSet.InitVars can find this table as
                // "Dealer".
                this.TableName = "Dealer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only the table-level settings from a parsed table. Columns arrive later
            /// through Merge, as in the ChildAccount counterpart. The source table must belong to a
            /// DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerDataTable(global::System.Data.DataTable table) {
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
            /// Deserialization constructor. The base class restores the schema and rows, then
            /// InitVars binds the 37 column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DealerDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// The parent column of the foreign key and the key used by FindByidDealer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            /// <summary>
            /// Plain nullable integer column; row access goes through DealerRow.idParent and
            /// IsidParentNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idParentColumn {
                get {
                    return this.columnidParent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccountNumberColumn {
                get {
                    return this.columnAccountNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccessCodeColumn {
                get {
                    return this.columnAccessCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyContactNameColumn {
                get {
                    return this.columnCompanyContactName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyContactPhoneColumn {
                get {
                    return this.columnCompanyContactPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyEmailColumn {
                get {
                    return this.columnCompanyEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyWebSiteColumn {
                get {
                    return this.columnCompanyWebSite;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCityColumn {
                get {
                    return this.columnCompanyCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyStateColumn {
                get {
                    return this.columnCompanyState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyZipColumn {
                get {
                    return this.columnCompanyZip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCountryColumn {
                get {
                    return this.columnCompanyCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrganizationColumn {
                get {
                    return this.columnOrganization;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VirtualDirectoryColumn {
                get {
                    return this.columnVirtualDirectory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DigitalLabColumn {
                get {
                    return this.columnDigitalLab;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentEnabledColumn {
                get {
                    return this.columnPaymentEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentProviderColumn {
                get {
                    return this.columnPaymentProvider;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentLoginColumn {
                get {
                    return this.columnPaymentLogin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentPasswordColumn {
                get {
                    return this.columnPaymentPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentTransactionKeyColumn {
                get {
                    return this.columnPaymentTransactionKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintingPartnerColumn {
                get {
                    return this.columnPrintingPartner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastContactDateColumn {
                get {
                    return this.columnLastContactDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SignUpDateColumn {
                get {
                    return this.columnSignUpDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LabInstallDateColumn {
                get {
                    return this.columnLabInstallDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceColumn {
                get {
                    return this.columnInvoice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BundleColumn {
                get {
                    return this.columnBundle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StoresColumn {
                get {
                    return this.columnStores;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PFVersionColumn {
                get {
                    return this.columnPFVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PVCustomColumn {
                get {
                    return this.columnPVCustom;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCAccountNumberColumn {
                get {
                    return this.columnCCAccountNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCExpirationDateColumn {
                get {
                    return this.columnCCExpirationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCCcvColumn {
                get {
                    return this.columnCCCcv;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCNameColumn {
                get {
                    return this.columnCCName;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count, including rows still in the Deleted state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the typed row at that position; an index out of range throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow this[int index] {
                get {
                    return ((DealerRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events. They are raised from the overrides below after the base events,
            /// and carry the DealerRow and the action.
            /// </summary>
            public event DealerRowChangeEventHandler DealerRowChanging;
            
            public event DealerRowChangeEventHandler DealerRowChanged;
            
            /// <summary>
            /// Raised before a dealer is deleted. The cascade to its ChildAccount rows raises
            /// ChildAccountRowDeleting on the child table as well.
            /// </summary>
            public event DealerRowChangeEventHandler DealerRowDeleting;
            
            public event DealerRowChangeEventHandler DealerRowDeleted;

            /// <summary>
            /// Adds a row the caller built. Rows.Add enforces the non-null columns and the unique
            /// idDealer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDealerRow(DealerRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a dealer row. idDealer is not a parameter, because the
            /// auto-increment column assigns it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow AddDealerRow(int idParent, string AccountNumber, string AccessCode, string CompanyName, string CompanyContactName, string CompanyContactPhone, string CompanyEmail, string CompanyPhone, string CompanyWebSite, string CompanyAddress, string CompanyCity, string CompanyState, string CompanyZip, string CompanyCountry, string Organization, string VirtualDirectory, string DigitalLab, bool PaymentEnabled, int PaymentProvider, string PaymentLogin, string PaymentPassword, string PaymentTransactionKey, bool Deleted, string PrintingPartner, System.DateTime LastContactDate, System.DateTime SignUpDate, System.DateTime LabInstallDate, string Invoice, int Bundle, int Stores, string PFVersion, string PVCustom, string CCAccountNumber, System.DateTime CCExpirationDate, string CCCcv, string CCName) {
                // NewRow returns a DealerRow because of the NewRowFromBuilder override.
                DealerRow rowDealerRow = ((DealerRow)(this.NewRow()));
                // The 37 values must follow the column order of InitClass. The leading null leaves
                // idDealer at its default, so the auto-increment value is kept. For example, with
                // the default seed 0 and step 1, two calls on an empty table give idDealer 0 and
                // then 1.
                object[] columnValuesArray = new object[] {
                        null,
                        idParent,
                        AccountNumber,
                        AccessCode,
                        CompanyName,
                        CompanyContactName,
                        CompanyContactPhone,
                        CompanyEmail,
                        CompanyPhone,
                        CompanyWebSite,
                        CompanyAddress,
                        CompanyCity,
                        CompanyState,
                        CompanyZip,
                        CompanyCountry,
                        Organization,
                        VirtualDirectory,
                        DigitalLab,
                        PaymentEnabled,
                        PaymentProvider,
                        PaymentLogin,
                        PaymentPassword,
                        PaymentTransactionKey,
                        Deleted,
                        PrintingPartner,
                        LastContactDate,
                        SignUpDate,
                        LabInstallDate,
                        Invoice,
                        Bundle,
                        Stores,
                        PFVersion,
                        PVCustom,
                        CCAccountNumber,
                        CCExpirationDate,
                        CCCcv,
                        CCName};
                // Because every value-type parameter is passed as a plain value, this overload
                // cannot leave idParent, PaymentProvider, the dates, Bundle or Stores null; the
                // SetXNull methods on the row must be used afterwards.
                rowDealerRow.ItemArray = columnValuesArray;
                // Adding the row checks the non-null columns; a null string for one of them throws
                // here.
                this.Rows.Add(rowDealerRow);
                return rowDealerRow;
            }
            
            /// <summary>
            /// Looks the row up by primary key using Rows.Find. It returns null when no row has
            /// that idDealer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow FindByidDealer(int idDealer) {
                // Find works only because InitClass made idDealer the primary key; the object
                // array holds one value because the key has one column.
                return ((DealerRow)(this.Rows.Find(new object[] {
                            idDealer})));
            }
            
            /// <summary>
            /// Enumerates the same objects as Rows; each item is a DealerRow typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Clones the columns and the key without rows, then rebinds the column fields to the
            /// clone's new columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DealerDataTable cln = ((DealerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Used by the base class when it needs a fresh table of this type, so Clone and Copy
            /// return DealerDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DealerDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name. A column absent from a loaded schema leaves its
            /// field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidDealer = base.Columns["idDealer"];
                this.columnidParent = base.Columns["idParent"];
                this.columnAccountNumber = base.Columns["AccountNumber"];
                this.columnAccessCode = base.Columns["AccessCode"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyContactName = base.Columns["CompanyContactName"];
                this.columnCompanyContactPhone = base.Columns["CompanyContactPhone"];
                this.columnCompanyEmail = base.Columns["CompanyEmail"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyWebSite = base.Columns["CompanyWebSite"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyCity = base.Columns["CompanyCity"];
                this.columnCompanyState = base.Columns["CompanyState"];
                this.columnCompanyZip = base.Columns["CompanyZip"];
                this.columnCompanyCountry = base.Columns["CompanyCountry"];
                this.columnOrganization = base.Columns["Organization"];
                this.columnVirtualDirectory = base.Columns["VirtualDirectory"];
                this.columnDigitalLab = base.Columns["DigitalLab"];
                this.columnPaymentEnabled = base.Columns["PaymentEnabled"];
                this.columnPaymentProvider = base.Columns["PaymentProvider"];
                this.columnPaymentLogin = base.Columns["PaymentLogin"];
                this.columnPaymentPassword = base.Columns["PaymentPassword"];
                this.columnPaymentTransactionKey = base.Columns["PaymentTransactionKey"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnPrintingPartner = base.Columns["PrintingPartner"];
                this.columnLastContactDate = base.Columns["LastContactDate"];
                this.columnSignUpDate = base.Columns["SignUpDate"];
                this.columnLabInstallDate = base.Columns["LabInstallDate"];
                this.columnInvoice = base.Columns["Invoice"];
                this.columnBundle = base.Columns["Bundle"];
                this.columnStores = base.Columns["Stores"];
                this.columnPFVersion = base.Columns["PFVersion"];
                this.columnPVCustom = base.Columns["PVCustom"];
                this.columnCCAccountNumber = base.Columns["CCAccountNumber"];
                this.columnCCExpirationDate = base.Columns["CCExpirationDate"];
                this.columnCCCcv = base.Columns["CCCcv"];
                this.columnCCName = base.Columns["CCName"];
            }
            
            /// <summary>
            /// Creates the 37 columns in order, adds the primary-key constraint, then sets the
            /// column flags. Most columns stay nullable; only idDealer, the ten contact and address
            /// strings, PaymentEnabled and Deleted reject DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The column order here fixes the positions that AddDealerRow and ItemArray rely
                // on; index 0 is idDealer, which AddChildAccountRow reads as parent[0].
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnidParent = new global::System.Data.DataColumn("idParent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidParent);
                this.columnAccountNumber = new global::System.Data.DataColumn("AccountNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountNumber);
                this.columnAccessCode = new global::System.Data.DataColumn("AccessCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccessCode);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyContactName = new global::System.Data.DataColumn("CompanyContactName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyContactName);
                this.columnCompanyContactPhone = new global::System.Data.DataColumn("CompanyContactPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyContactPhone);
                this.columnCompanyEmail = new global::System.Data.DataColumn("CompanyEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEmail);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyWebSite = new global::System.Data.DataColumn("CompanyWebSite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyWebSite);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyCity = new global::System.Data.DataColumn("CompanyCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCity);
                this.columnCompanyState = new global::System.Data.DataColumn("CompanyState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyState);
                this.columnCompanyZip = new global::System.Data.DataColumn("CompanyZip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyZip);
                this.columnCompanyCountry = new global::System.Data.DataColumn("CompanyCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCountry);
                this.columnOrganization = new global::System.Data.DataColumn("Organization", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrganization);
                this.columnVirtualDirectory = new global::System.Data.DataColumn("VirtualDirectory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVirtualDirectory);
                this.columnDigitalLab = new global::System.Data.DataColumn("DigitalLab", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDigitalLab);
                this.columnPaymentEnabled = new global::System.Data.DataColumn("PaymentEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentEnabled);
                // PaymentProvider is stored as an int. Its getter throws StrongTypingException
                // while it holds DBNull.
                this.columnPaymentProvider = new global::System.Data.DataColumn("PaymentProvider", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentProvider);
                this.columnPaymentLogin = new global::System.Data.DataColumn("PaymentLogin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentLogin);
                this.columnPaymentPassword = new global::System.Data.DataColumn("PaymentPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentPassword);
                this.columnPaymentTransactionKey = new global::System.Data.DataColumn("PaymentTransactionKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTransactionKey);
                // Deleted is a non-null boolean column, so every row must supply it.
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnPrintingPartner = new global::System.Data.DataColumn("PrintingPartner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintingPartner);
                // The three date columns that follow, and CCExpirationDate further down, are
                // DateTime columns that can hold DBNull.
                this.columnLastContactDate = new global::System.Data.DataColumn("LastContactDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastContactDate);
                this.columnSignUpDate = new global::System.Data.DataColumn("SignUpDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignUpDate);
                this.columnLabInstallDate = new global::System.Data.DataColumn("LabInstallDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabInstallDate);
                this.columnInvoice = new global::System.Data.DataColumn("Invoice", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoice);
                // Bundle and Stores are nullable integer columns.
                this.columnBundle = new global::System.Data.DataColumn("Bundle", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBundle);
                this.columnStores = new global::System.Data.DataColumn("Stores", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStores);
                this.columnPFVersion = new global::System.Data.DataColumn("PFVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFVersion);
                this.columnPVCustom = new global::System.Data.DataColumn("PVCustom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPVCustom);
                this.columnCCAccountNumber = new global::System.Data.DataColumn("CCAccountNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCAccountNumber);
                this.columnCCExpirationDate = new global::System.Data.DataColumn("CCExpirationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCExpirationDate);
                this.columnCCCcv = new global::System.Data.DataColumn("CCCcv", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCCcv);
                this.columnCCName = new global::System.Data.DataColumn("CCName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCName);
                // The true argument makes this unique constraint the table's primary key. That is
                // what lets Rows.Find, and so FindByidDealer, search by idDealer.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DealerDataSetKey1", new global::System.Data.DataColumn[] {
                                this.columnidDealer}, true));
                // Auto-increment fills idDealer for new rows. With the default seed 0 and step 1,
                // ids run 0, 1, 2 and so on within this table.
                this.columnidDealer.AutoIncrement = true;
                this.columnidDealer.AllowDBNull = false;
                // Read-only means the key cannot be changed once the row is in the table;
                // assigning it then throws ReadOnlyException.
                this.columnidDealer.ReadOnly = true;
                // Unique repeats what the primary-key constraint already enforces; a duplicate
                // idDealer is rejected either way.
                this.columnidDealer.Unique = true;
                // From here on only the non-null flags are set. Every other column in this table
                // stays both nullable and writable.
                this.columnAccessCode.AllowDBNull = false;
                this.columnCompanyName.AllowDBNull = false;
                this.columnCompanyPhone.AllowDBNull = false;
                this.columnCompanyWebSite.AllowDBNull = false;
                this.columnCompanyAddress.AllowDBNull = false;
                this.columnCompanyCity.AllowDBNull = false;
                this.columnCompanyState.AllowDBNull = false;
                this.columnCompanyZip.AllowDBNull = false;
                this.columnCompanyCountry.AllowDBNull = false;
                this.columnOrganization.AllowDBNull = false;
                // The two booleans are non-null, so their getters need no DBNull handling.
                this.columnPaymentEnabled.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with the table's schema; it becomes visible only after being
            /// added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow NewDealerRow() {
                return ((DealerRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes every row the base class creates an instance of DealerRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DealerRow(builder);
            }
            
            /// <summary>
            /// Reports DealerRow as the row type, so that arrays built by the base class have the
            /// typed element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DealerRow);
            }
            
            /// <summary>
            /// The base RowChanged fires first, then the typed DealerRowChanged, if anyone is
            /// listening.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DealerRowChanged != null)) {
                    this.DealerRowChanged(this, new DealerRowChangeEvent(((DealerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is applied; a handler that throws cancels it. The base event
            /// goes first here as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DealerRowChanging != null)) {
                    this.DealerRowChanging(this, new DealerRowChangeEvent(((DealerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification after a dealer row has been deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DealerRowDeleted != null)) {
                    this.DealerRowDeleted(this, new DealerRowChangeEvent(((DealerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification before a dealer row is deleted, while its children still exist.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DealerRowDeleting != null)) {
                    this.DealerRowDeleting(this, new DealerRowChangeEvent(((DealerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row at once. Through the Cascade delete rule, the dealer's ChildAccount
            /// rows are deleted too.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDealerRow(DealerRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Same schema description as ChildAccountDataTable.GetTypedTableSchema, except that
            /// the tableTypeName attribute names this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new, empty DealerDataSet is built on every call only to obtain the schema and
                // the namespace.
                DealerDataSet ds = new DealerDataSet();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue stands for an unbounded number of inline schema elements.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // Exactly one diffgram element is required to carry the row data.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // This fixed value is the only difference from the ChildAccount provider.
                attribute2.FixedValue = "DealerDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChildAccountRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table, cast once in the constructor so each property can reach its column
            /// without looking it up again.
            /// </summary>
            private ChildAccountDataTable tableChildAccount;

            /// <summary>
            /// Called only through ChildAccountDataTable.NewRowFromBuilder. Because of that,
            /// this.Table is always a ChildAccountDataTable and the cast cannot fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChildAccountRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableChildAccount = ((ChildAccountDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter casts the stored value to int without handling DBNull, since the column
            /// is non-null. The setter goes through the read-only column, so it works only while
            /// the row is detached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    return ((int)(this[this.tableChildAccount.idDealerColumn]));
                }
                set {
                    this[this.tableChildAccount.idDealerColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes the link to Dealer.idDealer. Changing it through DealerRow below is
            /// the usual route, but the column is read-only once the row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idParent {
                get {
                    return ((int)(this[this.tableChildAccount.idParentColumn]));
                }
                set {
                    this[this.tableChildAccount.idParentColumn] = value;
                }
            }
            
            /// <summary>
            /// AccountNumber is the one nullable column here. The cast of DBNull to string throws
            /// InvalidCastException, which is turned into StrongTypingException; callers should
            /// test IsAccountNumberNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountNumber {
                get {
                    try {
                        return ((string)(this[this.tableChildAccount.AccountNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast exception is kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'AccountNumber\' in table \'ChildAccount\' is DBNull.", e);
                    }
                }
                // Assigning null stores DBNull; the column is read-only once the row is in the
                // table.
                set {
                    this[this.tableChildAccount.AccountNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// The non-null string columns from here to CompanyCountry have no try block, because
            /// AllowDBNull false keeps DBNull out of added rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccessCode {
                get {
                    return ((string)(this[this.tableChildAccount.AccessCodeColumn]));
                }
                set {
                    this[this.tableChildAccount.AccessCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyNameColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyPhone {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyPhoneColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyWebSite {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyWebSiteColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyWebSiteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyAddress {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyAddressColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCity {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyCityColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyCityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyState {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyStateColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyZip {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyZipColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCountry {
                get {
                    return ((string)(this[this.tableChildAccount.CompanyCountryColumn]));
                }
                set {
                    this[this.tableChildAccount.CompanyCountryColumn] = value;
                }
            }
            
            /// <summary>
            /// Non-null boolean read by a direct cast, like the integer keys.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PaymentEnabled {
                get {
                    return ((bool)(this[this.tableChildAccount.PaymentEnabledColumn]));
                }
                set {
                    this[this.tableChildAccount.PaymentEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// The dealer this account belongs to, resolved through the DealerChildAccount relation
            /// by matching idParent to idDealer. The getter returns null when no dealer has that
            /// key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow DealerRow {
                get {
                    // The relation is found by name in the table's parent relations, which exist
                    // only while this table belongs to a DealerDataSet.
                    return ((DealerRow)(this.GetParentRow(this.Table.ParentRelations["DealerChildAccount"])));
                }
                set {
                    // SetParentRow copies the given dealer's idDealer into idParent. Because
                    // idParent is read-only, that succeeds only on a detached row.
                    this.SetParentRow(value, this.Table.ParentRelations["DealerChildAccount"]);
                }
            }
            
            /// <summary>
            /// Use this before reading AccountNumber to avoid the StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountNumberNull() {
                return this.IsNull(this.tableChildAccount.AccountNumberColumn);
            }
            
            /// <summary>
            /// Stores DBNull, the only way to clear AccountNumber. It is subject to the same
            /// read-only rule as the setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountNumberNull() {
                this[this.tableChildAccount.AccountNumberColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DealerRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once in the constructor and used by every property to reach
            /// its column.
            /// </summary>
            private DealerDataTable tableDealer;

            /// <summary>
            /// Created only through DealerDataTable.NewRowFromBuilder, so the cast to
            /// DealerDataTable always holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDealer = ((DealerDataTable)(this.Table));
            }
            
            /// <summary>
            /// Auto-assigned primary key. Reading it needs no DBNull handling; setting it works
            /// only while the row is detached, because the column is read-only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    return ((int)(this[this.tableDealer.idDealerColumn]));
                }
                set {
                    this[this.tableDealer.idDealerColumn] = value;
                }
            }
            
            /// <summary>
            /// idParent is nullable. When it holds DBNull the cast throws InvalidCastException,
            /// which is rethrown as StrongTypingException; IsidParentNull guards against this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idParent {
                get {
                    try {
                        // This try and catch pattern repeats for every nullable column in this
                        // class. It is the only difference from the plain getters of non-null
                        // columns.
                        return ((int)(this[this.tableDealer.idParentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column and table; the inner exception keeps the
                        // failed cast.
                        throw new global::System.Data.StrongTypingException("The value for column \'idParent\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.idParentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountNumber {
                get {
                    try {
                        return ((string)(this[this.tableDealer.AccountNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccountNumber\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.AccountNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// AccessCode and the other non-null strings through CompanyCountry and Organization
            /// are read with a plain cast and no DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccessCode {
                get {
                    return ((string)(this[this.tableDealer.AccessCodeColumn]));
                }
                set {
                    this[this.tableDealer.AccessCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    return ((string)(this[this.tableDealer.CompanyNameColumn]));
                }
                set {
                    this[this.tableDealer.CompanyNameColumn] = value;
                }
            }
            
            /// <summary>
            /// CompanyContactName, CompanyContactPhone and CompanyEmail are nullable, so each
            /// getter converts a DBNull cast failure into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyContactName {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CompanyContactNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyContactName\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CompanyContactNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyContactPhone {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CompanyContactPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyContactPhone\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CompanyContactPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyEmail {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CompanyEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyEmail\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CompanyEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyPhone {
                get {
                    return ((string)(this[this.tableDealer.CompanyPhoneColumn]));
                }
                set {
                    this[this.tableDealer.CompanyPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyWebSite {
                get {
                    return ((string)(this[this.tableDealer.CompanyWebSiteColumn]));
                }
                set {
                    this[this.tableDealer.CompanyWebSiteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyAddress {
                get {
                    return ((string)(this[this.tableDealer.CompanyAddressColumn]));
                }
                set {
                    this[this.tableDealer.CompanyAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCity {
                get {
                    return ((string)(this[this.tableDealer.CompanyCityColumn]));
                }
                set {
                    this[this.tableDealer.CompanyCityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyState {
                get {
                    return ((string)(this[this.tableDealer.CompanyStateColumn]));
                }
                set {
                    this[this.tableDealer.CompanyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyZip {
                get {
                    return ((string)(this[this.tableDealer.CompanyZipColumn]));
                }
                set {
                    this[this.tableDealer.CompanyZipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCountry {
                get {
                    return ((string)(this[this.tableDealer.CompanyCountryColumn]));
                }
                set {
                    this[this.tableDealer.CompanyCountryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Organization {
                get {
                    return ((string)(this[this.tableDealer.OrganizationColumn]));
                }
                set {
                    this[this.tableDealer.OrganizationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VirtualDirectory {
                get {
                    try {
                        return ((string)(this[this.tableDealer.VirtualDirectoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VirtualDirectory\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.VirtualDirectoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DigitalLab {
                get {
                    try {
                        return ((string)(this[this.tableDealer.DigitalLabColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DigitalLab\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.DigitalLabColumn] = value;
                }
            }
            
            /// <summary>
            /// PaymentEnabled is non-null and is read with a direct boolean cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PaymentEnabled {
                get {
                    return ((bool)(this[this.tableDealer.PaymentEnabledColumn]));
                }
                set {
                    this[this.tableDealer.PaymentEnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// PaymentProvider is a nullable int. Reading it while it is DBNull throws
            /// StrongTypingException, so IsPaymentProviderNull should be checked first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PaymentProvider {
                get {
                    try {
                        return ((int)(this[this.tableDealer.PaymentProviderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaymentProvider\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PaymentProviderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaymentLogin {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PaymentLoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaymentLogin\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PaymentLoginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaymentPassword {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PaymentPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaymentPassword\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PaymentPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PaymentTransactionKey {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PaymentTransactionKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaymentTransactionKey\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PaymentTransactionKeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Deleted is a non-null boolean column on the row. It is unrelated to
            /// DataRowState.Deleted and does not remove the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableDealer.DeletedColumn]));
                }
                set {
                    this[this.tableDealer.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrintingPartner {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PrintingPartnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintingPartner\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PrintingPartnerColumn] = value;
                }
            }
            
            /// <summary>
            /// The nullable DateTime columns follow the same guard: a DBNull value cannot be cast
            /// to DateTime and surfaces as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastContactDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDealer.LastContactDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastContactDate\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.LastContactDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SignUpDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDealer.SignUpDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SignUpDate\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.SignUpDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LabInstallDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDealer.LabInstallDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LabInstallDate\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.LabInstallDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Invoice {
                get {
                    try {
                        return ((string)(this[this.tableDealer.InvoiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Invoice\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.InvoiceColumn] = value;
                }
            }
            
            /// <summary>
            /// Bundle and Stores are nullable ints read through the same guarded cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Bundle {
                get {
                    try {
                        return ((int)(this[this.tableDealer.BundleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Bundle\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.BundleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Stores {
                get {
                    try {
                        return ((int)(this[this.tableDealer.StoresColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Stores\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.StoresColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PFVersion {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PFVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PFVersion\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PFVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PVCustom {
                get {
                    try {
                        return ((string)(this[this.tableDealer.PVCustomColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PVCustom\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.PVCustomColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCAccountNumber {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CCAccountNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCAccountNumber\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CCAccountNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// CCExpirationDate is a nullable DateTime with the same DBNull guard as the other date
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CCExpirationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDealer.CCExpirationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCExpirationDate\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CCExpirationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCCcv {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CCCcvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCCcv\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CCCcvColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CCName {
                get {
                    try {
                        return ((string)(this[this.tableDealer.CCNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CCName\' in table \'Dealer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealer.CCNameColumn] = value;
                }
            }
            
            /// <summary>
            /// The IsXNull and SetXNull pairs from here on exist only for the nullable columns. A
            /// non-null column such as CompanyName has no such pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidParentNull() {
                return this.IsNull(this.tableDealer.idParentColumn);
            }
            
            /// <summary>
            /// Assigning Convert.DBNull through the indexer is the only way to clear a nullable
            /// value-type column, since the typed setter takes an int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidParentNull() {
                this[this.tableDealer.idParentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the nullable AccountNumber column before its guarded getter is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountNumberNull() {
                return this.IsNull(this.tableDealer.AccountNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountNumberNull() {
                this[this.tableDealer.AccountNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyContactNameNull() {
                return this.IsNull(this.tableDealer.CompanyContactNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyContactNameNull() {
                this[this.tableDealer.CompanyContactNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyContactPhoneNull() {
                return this.IsNull(this.tableDealer.CompanyContactPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyContactPhoneNull() {
                this[this.tableDealer.CompanyContactPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyEmailNull() {
                return this.IsNull(this.tableDealer.CompanyEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyEmailNull() {
                this[this.tableDealer.CompanyEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVirtualDirectoryNull() {
                return this.IsNull(this.tableDealer.VirtualDirectoryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVirtualDirectoryNull() {
                this[this.tableDealer.VirtualDirectoryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDigitalLabNull() {
                return this.IsNull(this.tableDealer.DigitalLabColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDigitalLabNull() {
                this[this.tableDealer.DigitalLabColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards PaymentProvider, whose int getter cannot represent a missing value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaymentProviderNull() {
                return this.IsNull(this.tableDealer.PaymentProviderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaymentProviderNull() {
                this[this.tableDealer.PaymentProviderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaymentLoginNull() {
                return this.IsNull(this.tableDealer.PaymentLoginColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaymentLoginNull() {
                this[this.tableDealer.PaymentLoginColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaymentPasswordNull() {
                return this.IsNull(this.tableDealer.PaymentPasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaymentPasswordNull() {
                this[this.tableDealer.PaymentPasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaymentTransactionKeyNull() {
                return this.IsNull(this.tableDealer.PaymentTransactionKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaymentTransactionKeyNull() {
                this[this.tableDealer.PaymentTransactionKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintingPartnerNull() {
                return this.IsNull(this.tableDealer.PrintingPartnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintingPartnerNull() {
                this[this.tableDealer.PrintingPartnerColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The date checks here and below let callers tell a missing date apart from an
            /// exception thrown by the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastContactDateNull() {
                return this.IsNull(this.tableDealer.LastContactDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastContactDateNull() {
                this[this.tableDealer.LastContactDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSignUpDateNull() {
                return this.IsNull(this.tableDealer.SignUpDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSignUpDateNull() {
                this[this.tableDealer.SignUpDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLabInstallDateNull() {
                return this.IsNull(this.tableDealer.LabInstallDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLabInstallDateNull() {
                this[this.tableDealer.LabInstallDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceNull() {
                return this.IsNull(this.tableDealer.InvoiceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceNull() {
                this[this.tableDealer.InvoiceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Bundle and Stores each have a null check, because their int getters throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBundleNull() {
                return this.IsNull(this.tableDealer.BundleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBundleNull() {
                this[this.tableDealer.BundleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStoresNull() {
                return this.IsNull(this.tableDealer.StoresColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStoresNull() {
                this[this.tableDealer.StoresColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPFVersionNull() {
                return this.IsNull(this.tableDealer.PFVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPFVersionNull() {
                this[this.tableDealer.PFVersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPVCustomNull() {
                return this.IsNull(this.tableDealer.PVCustomColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPVCustomNull() {
                this[this.tableDealer.PVCustomColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCAccountNumberNull() {
                return this.IsNull(this.tableDealer.CCAccountNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCAccountNumberNull() {
                this[this.tableDealer.CCAccountNumberColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks for a missing CCExpirationDate before the DateTime getter is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCExpirationDateNull() {
                return this.IsNull(this.tableDealer.CCExpirationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCExpirationDateNull() {
                this[this.tableDealer.CCExpirationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCCcvNull() {
                return this.IsNull(this.tableDealer.CCCcvColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCCcvNull() {
                this[this.tableDealer.CCCcvColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Last null check; CCName is the final column in the order set by InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCNameNull() {
                return this.IsNull(this.tableDealer.CCNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCNameNull() {
                this[this.tableDealer.CCNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns every ChildAccount row whose idParent equals this row's idDealer, through
            /// the DealerChildAccount relation. The result is an empty array when there are none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRow[] GetChildAccountRows() {
                // The direct cast to ChildAccountRow[] works because GetChildRows builds its array
                // with the child table's row type, which ChildAccountDataTable.GetRowType reports.
                return ((ChildAccountRow[])(this.GetChildRows(this.Table.ChildRelations["DealerChildAccount"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ChildAccountRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the change concerns. It is set once in the constructor and never reassigned.
            /// </summary>
            private ChildAccountRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Pairs a typed row with the DataRowAction from the base event. The table's OnRow
            /// overrides create one for each notification they raise.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRowChangeEvent(ChildAccountRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row is a typed reference, so handlers need no cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChildAccountRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action is passed through unchanged from the base event arguments, for example
            /// Add, Change or Delete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DealerRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The dealer row the change concerns; it is fixed at construction.
            /// </summary>
            private DealerRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Created by DealerDataTable's OnRow overrides with the row cast to DealerRow and the
            /// base action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRowChangeEvent(DealerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Handler signature for the four ChildAccount row events; the sender is the
        /// ChildAccountDataTable.
        /// </summary>
        public delegate void ChildAccountRowChangeEventHandler(object sender, ChildAccountRowChangeEvent e);

        /// <summary>
        /// Handler signature for the four Dealer row events; the sender is the DealerDataTable.
        /// </summary>
        public delegate void DealerRowChangeEventHandler(object sender, DealerRowChangeEvent e);
    }
}
#pragma warning restore 1591
