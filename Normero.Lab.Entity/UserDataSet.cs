/*
 * Holds an in-memory, strongly typed copy of six tables: Person, User, Role, DealerRole,
 * Permission and UserPurchasePlan. Person is linked to User, and User to UserPurchasePlan, by
 * cascading foreign keys. The outer set builds every nested table in InitClass, wires two named
 * relations, and keeps its typed table and relation fields in step with the base collections
 * through InitVars, which runs after deserialization, cloning and any table or relation removal.
 * Each nested table creates its columns once, caches them in fields, and overrides
 * NewRowFromBuilder and GetRowType so the base DataTable hands out the matching typed row class.
 * Typed rows read and write through those cached columns, turn a DBNull cast failure into a
 * StrongTypingException, and reach parents and children by relation name.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("UserDataSet")]
    public class UserDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed shortcuts to the six tables held in base.Tables. InitClass sets them when the set
        /// is built, and InitVars reads them again by table name. After a table is removed, the
        /// matching field therefore becomes null instead of still pointing at a table the set no
        /// longer owns.
        /// </summary>
        private PersonDataTable tablePerson;
        
        private UserDataTable tableUser;
        
        private RoleDataTable tableRole;
        
        private DealerRoleDataTable tableDealerRole;
        
        private PermissionDataTable tablePermission;
        
        private UserPurchasePlanDataTable tableUserPurchasePlan;
        
        /// <summary>
        /// Cached copies of the relations named PersonUser and UserUserPurchasePlan. InitVars looks
        /// them up again by name, so either field is null whenever the Relations collection lacks
        /// that name, for example after a deserialized schema that omitted it.
        /// </summary>
        private global::System.Data.DataRelation relationPersonUser;
        
        private global::System.Data.DataRelation relationUserUserPurchasePlan;
        
        /// <summary>
        /// Backs the overridden SchemaSerializationMode and starts at IncludeSchema. When
        /// deserializing, the mode recorded in the incoming stream, not this field, decides which
        /// branch of the serialization constructor runs.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the whole schema between BeginInit and EndInit so tables, constraints and
        /// relations are committed as one step. The SchemaChanged handler is attached only after
        /// InitClass has finished. As a result, the six table additions and two relation additions
        /// made while building never trigger a rebind.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UserDataSet() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both the table and relation collections. It acts only on
            // removals, so attaching it costs nothing during normal additions.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds the set from serialized data. The base is called with false so it does not
        /// construct the schema on its own, which leaves this constructor to choose between the
        /// binary path and the XML-schema path below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected UserDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For binary payloads the base has already restored the tables and relations, so only
            // the set's own fields are bound. Passing false skips each table's InitVars; the typed
            // tables' serialization constructors call InitVars themselves.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                // Returns early so the XML schema parsing and the row data loading below never run
                // for a binary payload.
                return;
            }
            // The schema arrives as an XSD string stored under the key XmlSchema. It is parsed in
            // one of two ways depending on the recorded serialization mode.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema path: the schema is first read into a throwaway plain DataSet. Each
            // known table name found there is then wrapped in its typed class. A stream that
            // lacks, say, a Role table simply produces a set without one, and the typed Role
            // property stays null.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Person"] != null)) {
                    // The internal table constructor copies only the name and table-level
                    // settings, not the columns. The new typed table is empty of columns until the
                    // Merge call below fills it.
                    base.Tables.Add(new PersonDataTable(ds.Tables["Person"]));
                }
                if ((ds.Tables["User"] != null)) {
                    base.Tables.Add(new UserDataTable(ds.Tables["User"]));
                }
                if ((ds.Tables["Role"] != null)) {
                    base.Tables.Add(new RoleDataTable(ds.Tables["Role"]));
                }
                if ((ds.Tables["DealerRole"] != null)) {
                    base.Tables.Add(new DealerRoleDataTable(ds.Tables["DealerRole"]));
                }
                if ((ds.Tables["Permission"] != null)) {
                    base.Tables.Add(new PermissionDataTable(ds.Tables["Permission"]));
                }
                if ((ds.Tables["UserPurchasePlan"] != null)) {
                    base.Tables.Add(new UserPurchasePlanDataTable(ds.Tables["UserPurchasePlan"]));
                }
                // Set-level settings are copied before Merge. That way the merged tables, and any
                // unknown tables that MissingSchemaAction.Add brings in, take on the stream's
                // name, prefix, namespace, locale and case rules.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied as read from the stream. It may therefore differ
                // from the true value that InitClass sets for a freshly constructed set.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add fills the empty
                // typed tables with the schema's columns, keys and relations. It also adds, as
                // plain DataTables, any table whose name was not matched above.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // The typed table, column and relation fields are bound only now, because before
                // Merge the typed tables had no columns to look up.
                this.InitVars();
            }
            else {
                // ExcludeSchema path: the schema is read directly into this instance, with no
                // intermediate set and no wrapping of tables in their typed classes.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the rows only after the schema is in place, because rows need their columns to
            // exist before their values can be stored.
            this.GetSerializationData(info, context);
            // The handler is attached last, so none of the table additions or the merge above
            // cause an extra rebind through SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field rather than looking up by name. It is null if the Person table
        /// was removed, or if a deserialized schema did not contain it. It is hidden from property
        /// grids, but its contents are still written by designer serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PersonDataTable Person {
            get {
                return this.tablePerson;
            }
        }
        
        /// <summary>
        /// Returns the cached User table. It is null under the same conditions as Person: removal
        /// from the set or absence from a deserialized schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDataTable User {
            get {
                return this.tableUser;
            }
        }
        
        /// <summary>
        /// Returns the cached Role table, or null once that table is gone from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RoleDataTable Role {
            get {
                return this.tableRole;
            }
        }
        
        /// <summary>
        /// Returns the cached DealerRole table, or null once that table is gone from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DealerRoleDataTable DealerRole {
            get {
                return this.tableDealerRole;
            }
        }
        
        /// <summary>
        /// Returns the cached Permission table, or null once that table is gone from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PermissionDataTable Permission {
            get {
                return this.tablePermission;
            }
        }
        
        /// <summary>
        /// Returns the cached UserPurchasePlan table, or null once that table is gone from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserPurchasePlanDataTable UserPurchasePlan {
            get {
                return this.tableUserPurchasePlan;
            }
        }
        
        /// <summary>
        /// Overridden so the chosen mode is kept per instance in a field of this class. For the
        /// same reason, Clone copies it onto the clone explicitly.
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
        /// Hides the base Tables collection from designer serialization. It still returns the same
        /// underlying collection, so tables reached here are the same objects the typed properties
        /// return.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hides the base Relations collection from designer serialization. It still returns the
        /// same collection that InitVars searches by relation name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// The base DataSet calls this when it needs this type's schema built from nothing. It runs
        /// the same InitClass as the public constructor but attaches no SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// InitVars binds the clone's typed fields to the clone's own tables, columns and
        /// relations, so its Person property and column shortcuts refer to its tables and not to
        /// this instance's. The serialization mode lives in a field of this class, so it is copied
        /// by hand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            UserDataSet cln = ((UserDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false stops the designer from writing the Tables collection out. The tables
        /// are recreated by InitClass whenever an instance is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false stops the designer from writing the Relations collection out. The two
        /// relations are recreated by InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Full rebind that also refreshes every table's column fields. It is used after Merge,
        /// after Clone and whenever SchemaChanged reports a removal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks each table up by name and casts it to its typed class. A missing name gives null,
        /// and that table's InitVars is then skipped. A table with a matching name that is not of
        /// the typed class makes the cast throw InvalidCastException. When initTable is false, only
        /// the set's own fields are rebound.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablePerson = ((PersonDataTable)(base.Tables["Person"]));
            if ((initTable == true)) {
                if ((this.tablePerson != null)) {
                    this.tablePerson.InitVars();
                }
            }
            this.tableUser = ((UserDataTable)(base.Tables["User"]));
            if ((initTable == true)) {
                if ((this.tableUser != null)) {
                    this.tableUser.InitVars();
                }
            }
            this.tableRole = ((RoleDataTable)(base.Tables["Role"]));
            if ((initTable == true)) {
                if ((this.tableRole != null)) {
                    this.tableRole.InitVars();
                }
            }
            this.tableDealerRole = ((DealerRoleDataTable)(base.Tables["DealerRole"]));
            if ((initTable == true)) {
                if ((this.tableDealerRole != null)) {
                    this.tableDealerRole.InitVars();
                }
            }
            this.tablePermission = ((PermissionDataTable)(base.Tables["Permission"]));
            if ((initTable == true)) {
                if ((this.tablePermission != null)) {
                    this.tablePermission.InitVars();
                }
            }
            this.tableUserPurchasePlan = ((UserPurchasePlanDataTable)(base.Tables["UserPurchasePlan"]));
            if ((initTable == true)) {
                if ((this.tableUserPurchasePlan != null)) {
                    this.tableUserPurchasePlan.InitVars();
                }
            }
            // Relations are also looked up by name and become null when missing. This is why the
            // typed row navigation methods check ChildRelations themselves instead of relying on
            // these fields.
            this.relationPersonUser = this.Relations["PersonUser"];
            this.relationUserUserPurchasePlan = this.Relations["UserUserPurchasePlan"];
        }
        
        /// <summary>
        /// Defines the schema in a fixed order: set properties, then the six tables, then the
        /// foreign-key constraints, then the relations. The constraints read column fields, so each
        /// table must already be constructed with its columns. The relations pass createConstraints
        /// false because the matching foreign keys are added just before them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "UserDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/UserDataSet.xsd";
            // With EnforceConstraints on, a change that breaks a key or foreign key, such as a
            // duplicate idUser or a User row whose idPerson has no Person row, throws when the
            // change is made.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePerson = new PersonDataTable();
            base.Tables.Add(this.tablePerson);
            this.tableUser = new UserDataTable();
            base.Tables.Add(this.tableUser);
            this.tableRole = new RoleDataTable();
            base.Tables.Add(this.tableRole);
            this.tableDealerRole = new DealerRoleDataTable();
            base.Tables.Add(this.tableDealerRole);
            this.tablePermission = new PermissionDataTable();
            base.Tables.Add(this.tablePermission);
            this.tableUserPurchasePlan = new UserPurchasePlanDataTable();
            base.Tables.Add(this.tableUserPurchasePlan);
            global::System.Data.ForeignKeyConstraint fkc;
            // PersonUser requires every non-null User.idPerson to match a Person.idPerson. With
            // cascade on delete and update, deleting Person 7 deletes its User rows, and changing
            // a Person key from -1 to 42 rewrites those rows' idPerson to 42. AcceptRejectRule
            // None keeps AcceptChanges and RejectChanges on a Person row from spreading to its
            // User rows.
            fkc = new global::System.Data.ForeignKeyConstraint("PersonUser", new global::System.Data.DataColumn[] {
                        this.tablePerson.idPersonColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.idPersonColumn});
            // The constraint belongs to the child table, so it is added to User. Its rules are set
            // afterwards on the same constraint object and take effect from then on.
            this.tableUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // UserUserPurchasePlan extends the cascade one more level. Deleting a Person deletes
            // its User rows, and through them each of those users' UserPurchasePlan rows. A change
            // to a User key rewrites idUser in its plans in the same way.
            fkc = new global::System.Data.ForeignKeyConstraint("UserUserPurchasePlan", new global::System.Data.DataColumn[] {
                        this.tableUser.idUserColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPurchasePlan.idUserColumn});
            this.tableUserPurchasePlan.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // These relations power GetUserRows, GetUserPurchasePlanRows and the PersonRow and
            // UserRow properties. Passing false makes them reuse the constraints added above
            // instead of creating duplicates.
            this.relationPersonUser = new global::System.Data.DataRelation("PersonUser", new global::System.Data.DataColumn[] {
                        this.tablePerson.idPersonColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.idPersonColumn}, false);
            this.Relations.Add(this.relationPersonUser);
            this.relationUserUserPurchasePlan = new global::System.Data.DataRelation("UserUserPurchasePlan", new global::System.Data.DataColumn[] {
                        this.tableUser.idUserColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPurchasePlan.idUserColumn}, false);
            this.Relations.Add(this.relationUserUserPurchasePlan);
        }
        
        /// <summary>
        /// Only removals trigger a rebind. Removing the Person table therefore sets tablePerson to
        /// null, and the typed property stops handing out a table the set no longer holds.
        /// Additions are ignored, so a table added later under a known name is reached only through
        /// Tables until something else calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed table for Person rows: fourteen columns built in InitClass, with idPerson as an
        /// auto-numbered primary key and as the parent side of PersonUser. The typed rows reach
        /// their values only through the column fields here, so InitVars must rebind them whenever
        /// the table is cloned or deserialized.
        /// </summary>
        [global::System.Serializable()]
        public class PersonDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column shortcuts filled by InitClass on construction and by InitVars in every other
            /// case. Each one is null if no column of that name exists.
            /// </summary>
            private global::System.Data.DataColumn columnidPerson;
            
            private global::System.Data.DataColumn columnFirstName;
            
            private global::System.Data.DataColumn columnLastName;
            
            private global::System.Data.DataColumn columnCompany;
            
            private global::System.Data.DataColumn columnAddress;
            
            private global::System.Data.DataColumn columnCity;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnZip;
            
            private global::System.Data.DataColumn columnCountry;
            
            private global::System.Data.DataColumn columnEMail;
            
            private global::System.Data.DataColumn columnDayPhone;
            
            private global::System.Data.DataColumn columnNightPhone;
            
            private global::System.Data.DataColumn columnSendEmail;
            
            private global::System.Data.DataColumn columnDeleted;
            
            /// <summary>
            /// Sets the table name before building the columns. BeginInit and EndInit group the
            /// column and key setup so it is committed as a whole.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonDataTable() {
                this.TableName = "Person";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Used during deserialization to wrap a table that was read from a schema. It copies
            /// only the name and settings and leaves the columns to Merge. CaseSensitive, Locale
            /// and Namespace are copied only where the source differs from its own DataSet, so a
            /// table that matched its set keeps inheriting from the set it joins. table.DataSet
            /// must not be null, or these comparisons throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PersonDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names through ToString rather than by object
                // identity.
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
            /// The base restores columns and rows from the stream, and InitVars then binds the
            /// column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PersonDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Exposed so the set can build the PersonUser constraint and relation from it. It is
            /// null if InitVars found no idPerson column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPersonColumn {
                get {
                    return this.columnidPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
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
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DayPhoneColumn {
                get {
                    return this.columnDayPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NightPhoneColumn {
                get {
                    return this.columnNightPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SendEmailColumn {
                get {
                    return this.columnSendEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count. It is hidden from property grids so it does not show up as
            /// a designable property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to PersonRow. The cast holds because NewRowFromBuilder makes every
            /// row a PersonRow, and an index outside 0 to Count-1 throws from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonRow this[int index] {
                get {
                    return ((PersonRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewPersonRow. A row that already belongs to a table, or that
            /// repeats an existing idPerson, makes Rows.Add throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPersonRow(PersonRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from values given in column order and adds it in one step, returning
            /// the new row. The first slot is null, which leaves idPerson to the auto-increment: on
            /// a fresh table the first call yields -1 and the second -2. ItemArray assigns by
            /// position, so this array must follow the column order in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonRow AddPersonRow(string FirstName, string LastName, string Company, string Address, string City, string State, string Zip, string Country, string EMail, string DayPhone, string NightPhone, bool SendEmail, bool Deleted) {
                PersonRow rowPersonRow = ((PersonRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        FirstName,
                        LastName,
                        Company,
                        Address,
                        City,
                        State,
                        Zip,
                        Country,
                        EMail,
                        DayPhone,
                        NightPhone,
                        SendEmail,
                        Deleted};
                rowPersonRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPersonRow);
                return rowPersonRow;
            }
            
            /// <summary>
            /// Searches the primary key that PersonKey1 establishes. It returns null when no row
            /// has that key; for example, FindByidPerson(5) on a table holding keys -1 and -2
            /// returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonRow FindByidPerson(int idPerson) {
                return ((PersonRow)(this.Rows.Find(new object[] {
                            idPerson})));
            }
            
            /// <summary>
            /// Enumerates Rows as plain objects. A foreach over the table still yields PersonRow
            /// instances, because every row is created by NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone creates the new table through CreateInstance and copies the schema
            /// without rows. InitVars then points the clone's column fields at the clone's own
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PersonDataTable cln = ((PersonDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base create a PersonDataTable, rather than a plain DataTable, whenever it
            /// copies this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PersonDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name after the columns were created elsewhere, for
            /// example by Merge or by deserialization. A column missing from the schema leaves its
            /// field null, and the typed row property for that column then throws when used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidPerson = base.Columns["idPerson"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZip = base.Columns["Zip"];
                this.columnCountry = base.Columns["Country"];
                this.columnEMail = base.Columns["EMail"];
                this.columnDayPhone = base.Columns["DayPhone"];
                this.columnNightPhone = base.Columns["NightPhone"];
                this.columnSendEmail = base.Columns["SendEmail"];
                this.columnDeleted = base.Columns["Deleted"];
            }
            
            /// <summary>
            /// Creates the columns in the order that AddPersonRow relies on, then makes idPerson
            /// the auto-numbered primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidPerson = new global::System.Data.DataColumn("idPerson", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPerson);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnZip = new global::System.Data.DataColumn("Zip", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZip);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnDayPhone = new global::System.Data.DataColumn("DayPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDayPhone);
                this.columnNightPhone = new global::System.Data.DataColumn("NightPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNightPhone);
                this.columnSendEmail = new global::System.Data.DataColumn("SendEmail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendEmail);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                // Passing true for isPrimaryKey makes idPerson the table's PrimaryKey. Rows.Find
                // in FindByidPerson depends on that key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PersonKey1", new global::System.Data.DataColumn[] {
                                this.columnidPerson}, true));
                // A seed of -1 and a step of -1 count downward, so new rows get -1, -2, -3 and so
                // on, none of which can equal a positive key. Because of the cascading update
                // rule, a later change of such a key to another value also flows into the matching
                // User rows.
                this.columnidPerson.AutoIncrement = true;
                this.columnidPerson.AutoIncrementSeed = -1;
                this.columnidPerson.AutoIncrementStep = -1;
                // With nulls disallowed, a row cannot be added while idPerson is DBNull. This is
                // why the typed idPerson getter has no DBNull wrapper.
                this.columnidPerson.AllowDBNull = false;
                this.columnidPerson.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row that already holds the next auto-increment idPerson. The row
            /// joins the table only when it is passed to AddPersonRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonRow NewPersonRow() {
                return ((PersonRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this for every new row, which is what makes NewRow, Rows and the
            /// indexer return PersonRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PersonRow(builder);
            }
            
            /// <summary>
            /// Tells the base which element type to use when it builds arrays of this table's rows,
            /// so those arrays are PersonRow[] at runtime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PersonRow);
            }
            
            /// <summary>
            /// Rows.Remove deletes and accepts in one step, so unlike Delete it leaves no
            /// Deleted-state Person row behind. The cascade rule still deletes the row's User rows
            /// and, through them, their UserPurchasePlan rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePersonRow(PersonRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed table for User rows: twenty-five columns, with idUser as an auto-numbered primary
        /// key. idPerson is the child side of PersonUser, and idUser is the parent side of
        /// UserUserPurchasePlan. It follows the same construction, rebinding and row-factory
        /// pattern as PersonDataTable.
        /// </summary>
        [global::System.Serializable()]
        public class UserDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column shortcuts used by UserRow for every read and write. InitClass or InitVars
            /// fills them, and any column absent from the schema leaves its field null.
            /// </summary>
            private global::System.Data.DataColumn columnidUser;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnNickname;
            
            private global::System.Data.DataColumn columnidDealer;
            
            private global::System.Data.DataColumn columnidPerson;
            
            private global::System.Data.DataColumn columnidPhoto;
            
            private global::System.Data.DataColumn columnCustomerId;
            
            private global::System.Data.DataColumn columnPasswordReminder;
            
            private global::System.Data.DataColumn columnidMembershipPlan;
            
            private global::System.Data.DataColumn columnMembershipStartDate;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnBuiltIn;
            
            private global::System.Data.DataColumn columnDeleted;
            
            private global::System.Data.DataColumn columnSecretQuestion;
            
            private global::System.Data.DataColumn columnSecretAnswer;
            
            private global::System.Data.DataColumn columnBirthDate;
            
            private global::System.Data.DataColumn columnAdultVerified;
            
            private global::System.Data.DataColumn columnLocked;
            
            private global::System.Data.DataColumn columnGender;
            
            private global::System.Data.DataColumn columnPublish;
            
            private global::System.Data.DataColumn columnEnabled;
            
            private global::System.Data.DataColumn columnLastLogin;
            
            private global::System.Data.DataColumn columnContentType;
            
            private global::System.Data.DataColumn columnLogonCount;
            
            /// <summary>
            /// Names the table User before InitClass builds its columns inside BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDataTable() {
                this.TableName = "User";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a table read from a schema during deserialization. Only the name and the
            /// settings that differ from the source's DataSet are copied; Merge supplies the
            /// columns later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDataTable(global::System.Data.DataTable table) {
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
            /// The base restores columns and rows, and InitVars binds the twenty-five column fields
            /// to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Used by the set as the parent column of UserUserPurchasePlan, and by FindByidUser
            /// through the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idUserColumn {
                get {
                    return this.columnidUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NicknameColumn {
                get {
                    return this.columnNickname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }
            
            /// <summary>
            /// Child side of PersonUser. The column allows DBNull, so a User row with no Person
            /// passes the foreign key, although reading UserRow.idPerson on such a row throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPersonColumn {
                get {
                    return this.columnidPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPhotoColumn {
                get {
                    return this.columnidPhoto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIdColumn {
                get {
                    return this.columnCustomerId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordReminderColumn {
                get {
                    return this.columnPasswordReminder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idMembershipPlanColumn {
                get {
                    return this.columnidMembershipPlan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MembershipStartDateColumn {
                get {
                    return this.columnMembershipStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BuiltInColumn {
                get {
                    return this.columnBuiltIn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecretQuestionColumn {
                get {
                    return this.columnSecretQuestion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecretAnswerColumn {
                get {
                    return this.columnSecretAnswer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BirthDateColumn {
                get {
                    return this.columnBirthDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AdultVerifiedColumn {
                get {
                    return this.columnAdultVerified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LockedColumn {
                get {
                    return this.columnLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenderColumn {
                get {
                    return this.columnGender;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PublishColumn {
                get {
                    return this.columnPublish;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastLoginColumn {
                get {
                    return this.columnLastLogin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContentTypeColumn {
                get {
                    return this.columnContentType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LogonCountColumn {
                get {
                    return this.columnLogonCount;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count, hidden from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to UserRow. It is valid for indexes 0 to Count-1, and any other
            /// index throws from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow this[int index] {
                get {
                    return ((UserRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by NewUserRow. A duplicate idUser, or an idPerson with no matching
            /// Person, makes Rows.Add throw because constraints are enforced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserRow(UserRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Takes the parent Person row instead of an idPerson and stores
            /// parentPersonRowByPersonUser[0], that row's first column, which InitClass makes
            /// idPerson. A null parent throws NullReferenceException before anything is added. The
            /// first slot is null so idUser comes from the auto-increment, and the values go in by
            /// position, so their order must track InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow AddUserRow(string UserName, string Password, string Nickname, int idDealer, PersonRow parentPersonRowByPersonUser, int idPhoto, string CustomerId, string PasswordReminder, int idMembershipPlan, global::System.DateTime MembershipStartDate, global::System.DateTime DateCreated, bool BuiltIn, bool Deleted, string SecretQuestion, string SecretAnswer, global::System.DateTime BirthDate, bool AdultVerified, bool Locked, int Gender, bool Publish, bool Enabled, global::System.DateTime LastLogin, int ContentType, int LogonCount) {
                UserRow rowUserRow = ((UserRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        UserName,
                        Password,
                        Nickname,
                        idDealer,
                        parentPersonRowByPersonUser[0],
                        idPhoto,
                        CustomerId,
                        PasswordReminder,
                        idMembershipPlan,
                        MembershipStartDate,
                        DateCreated,
                        BuiltIn,
                        Deleted,
                        SecretQuestion,
                        SecretAnswer,
                        BirthDate,
                        AdultVerified,
                        Locked,
                        Gender,
                        Publish,
                        Enabled,
                        LastLogin,
                        ContentType,
                        LogonCount};
                rowUserRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUserRow);
                return rowUserRow;
            }
            
            /// <summary>
            /// Looks up by the UserKey1 primary key and returns null when no User has that idUser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow FindByidUser(int idUser) {
                return ((UserRow)(this.Rows.Find(new object[] {
                            idUser})));
            }
            
            /// <summary>
            /// Returns the row enumerator; every element is a UserRow because rows are made by
            /// NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The clone's column fields are rebound to its own columns. Without this, they would
            /// be left unset or pointing at this table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserDataTable cln = ((UserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes copies of this table typed UserDataTable instances instead of plain
            /// DataTables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDataTable();
            }
            
            /// <summary>
            /// Rebinds all twenty-five column fields by name. It is needed after deserialization
            /// and cloning, when the columns were created without InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidUser = base.Columns["idUser"];
                this.columnUserName = base.Columns["UserName"];
                this.columnPassword = base.Columns["Password"];
                this.columnNickname = base.Columns["Nickname"];
                this.columnidDealer = base.Columns["idDealer"];
                this.columnidPerson = base.Columns["idPerson"];
                this.columnidPhoto = base.Columns["idPhoto"];
                this.columnCustomerId = base.Columns["CustomerId"];
                this.columnPasswordReminder = base.Columns["PasswordReminder"];
                this.columnidMembershipPlan = base.Columns["idMembershipPlan"];
                this.columnMembershipStartDate = base.Columns["MembershipStartDate"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnBuiltIn = base.Columns["BuiltIn"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnSecretQuestion = base.Columns["SecretQuestion"];
                this.columnSecretAnswer = base.Columns["SecretAnswer"];
                this.columnBirthDate = base.Columns["BirthDate"];
                this.columnAdultVerified = base.Columns["AdultVerified"];
                this.columnLocked = base.Columns["Locked"];
                this.columnGender = base.Columns["Gender"];
                this.columnPublish = base.Columns["Publish"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLastLogin = base.Columns["LastLogin"];
                this.columnContentType = base.Columns["ContentType"];
                this.columnLogonCount = base.Columns["LogonCount"];
            }
            
            /// <summary>
            /// Creates the columns in the positional order that AddUserRow and ItemArray rely on.
            /// Only idUser gets key, non-null and auto-increment settings; every other column
            /// accepts DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidUser = new global::System.Data.DataColumn("idUser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidUser);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnNickname = new global::System.Data.DataColumn("Nickname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNickname);
                this.columnidDealer = new global::System.Data.DataColumn("idDealer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnidPerson = new global::System.Data.DataColumn("idPerson", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPerson);
                this.columnidPhoto = new global::System.Data.DataColumn("idPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPhoto);
                this.columnCustomerId = new global::System.Data.DataColumn("CustomerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerId);
                this.columnPasswordReminder = new global::System.Data.DataColumn("PasswordReminder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordReminder);
                this.columnidMembershipPlan = new global::System.Data.DataColumn("idMembershipPlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidMembershipPlan);
                this.columnMembershipStartDate = new global::System.Data.DataColumn("MembershipStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMembershipStartDate);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnBuiltIn = new global::System.Data.DataColumn("BuiltIn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuiltIn);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnSecretQuestion = new global::System.Data.DataColumn("SecretQuestion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecretQuestion);
                this.columnSecretAnswer = new global::System.Data.DataColumn("SecretAnswer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecretAnswer);
                this.columnBirthDate = new global::System.Data.DataColumn("BirthDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBirthDate);
                this.columnAdultVerified = new global::System.Data.DataColumn("AdultVerified", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdultVerified);
                this.columnLocked = new global::System.Data.DataColumn("Locked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocked);
                this.columnGender = new global::System.Data.DataColumn("Gender", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGender);
                this.columnPublish = new global::System.Data.DataColumn("Publish", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPublish);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLastLogin = new global::System.Data.DataColumn("LastLogin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastLogin);
                this.columnContentType = new global::System.Data.DataColumn("ContentType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContentType);
                this.columnLogonCount = new global::System.Data.DataColumn("LogonCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogonCount);
                // Passing true for isPrimaryKey makes idUser the PrimaryKey that FindByidUser
                // searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("UserKey1", new global::System.Data.DataColumn[] {
                                this.columnidUser}, true));
                // Counts down from -1 like Person: the first new User gets -1 and the next -2.
                // UserUserPurchasePlan cascades any later change of that key into the user's plan
                // rows.
                this.columnidUser.AutoIncrement = true;
                this.columnidUser.AutoIncrementSeed = -1;
                this.columnidUser.AutoIncrementStep = -1;
                this.columnidUser.AllowDBNull = false;
                this.columnidUser.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached UserRow that already holds the next negative idUser. Its other
            /// columns stay DBNull until they are set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow NewUserRow() {
                return ((UserRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this for every new User row, so NewRow and the Rows collection yield
            /// UserRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserRow(builder);
            }
            
            /// <summary>
            /// Because arrays of this table's rows are built with this type, GetChildRows on the
            /// PersonUser relation returns a UserRow[]. That is why PersonRow.GetUserRows can cast
            /// the result directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserRow);
            }
            
            /// <summary>
            /// Deletes and accepts the row in one step. The cascade rule deletes its
            /// UserPurchasePlan rows as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserRow(UserRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed table of id and Name pairs. Unlike Person and User, its idRole key has no
        /// auto-increment and must be supplied by the caller, and no relation in this set links it
        /// to another table.
        /// </summary>
        [global::System.Serializable()]
        public class RoleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Shortcuts to the idRole and Name columns that RoleRow reads through.
            /// </summary>
            private global::System.Data.DataColumn columnidRole;
            
            private global::System.Data.DataColumn columnName;
            
            /// <summary>
            /// Names the table Role before InitClass builds its two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoleDataTable() {
                this.TableName = "Role";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a deserialized Role table, copying only the settings that differ from its
            /// source DataSet. Merge adds the columns later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RoleDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the table from the stream, and InitVars binds both column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RoleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idRoleColumn {
                get {
                    return this.columnidRole;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to RoleRow. An index outside 0 to Count-1 throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoleRow this[int index] {
                get {
                    return ((RoleRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a prepared RoleRow. A duplicate idRole makes Rows.Add throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRoleRow(RoleRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Both values come from the caller. Adding a second row whose idRole already exists,
            /// for example 3 twice, breaks RoleKey1 and Rows.Add throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoleRow AddRoleRow(int idRole, string Name) {
                RoleRow rowRoleRow = ((RoleRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idRole,
                        Name};
                rowRoleRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRoleRow);
                return rowRoleRow;
            }
            
            /// <summary>
            /// Searches the idRole primary key and returns null when nothing matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoleRow FindByidRole(int idRole) {
                return ((RoleRow)(this.Rows.Find(new object[] {
                            idRole})));
            }
            
            /// <summary>
            /// Yields the rows as RoleRow instances through the untyped enumerator.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RoleDataTable cln = ((RoleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base create a RoleDataTable when it copies this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RoleDataTable();
            }
            
            /// <summary>
            /// Rebinds idRole and Name by name. Either field is null if that column is missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidRole = base.Columns["idRole"];
                this.columnName = base.Columns["Name"];
            }
            
            /// <summary>
            /// Creates idRole and Name, then makes idRole a non-null, caller-supplied primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidRole = new global::System.Data.DataColumn("idRole", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidRole);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // Passing true for isPrimaryKey makes idRole the PrimaryKey that FindByidRole
                // searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("RoleKey1", new global::System.Data.DataColumn[] {
                                this.columnidRole}, true));
                this.columnidRole.AllowDBNull = false;
                this.columnidRole.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with idRole still unset. A value must be assigned before the
            /// row is added, because the column disallows DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RoleRow NewRoleRow() {
                return ((RoleRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Ensures every new row in this table is a RoleRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RoleRow(builder);
            }
            
            /// <summary>
            /// Makes arrays of this table's rows RoleRow[] at runtime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RoleRow);
            }
            
            /// <summary>
            /// Deletes and accepts the row in one step. No relation exists to cascade from it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRoleRow(RoleRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed table of idDealerRole and Name pairs, with the same caller-supplied key scheme as
        /// Role and no relation to the other tables.
        /// </summary>
        [global::System.Serializable()]
        public class DealerRoleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Shortcuts to the idDealerRole and Name columns used by DealerRoleRow.
            /// </summary>
            private global::System.Data.DataColumn columnidDealerRole;
            
            private global::System.Data.DataColumn columnName;
            
            /// <summary>
            /// Names the table DealerRole before building its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRoleDataTable() {
                this.TableName = "DealerRole";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a deserialized DealerRole table, copying only the settings that differ from
            /// its DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerRoleDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the data, and InitVars binds the column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DealerRoleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idDealerRoleColumn {
                get {
                    return this.columnidDealerRole;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to DealerRoleRow; an out-of-range index throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRoleRow this[int index] {
                get {
                    return ((DealerRoleRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a prepared row; a repeated idDealerRole throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDealerRoleRow(DealerRoleRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Both values are caller-supplied. A second row with an existing idDealerRole breaks
            /// DealerRoleKey1 and throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRoleRow AddDealerRoleRow(int idDealerRole, string Name) {
                DealerRoleRow rowDealerRoleRow = ((DealerRoleRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idDealerRole,
                        Name};
                rowDealerRoleRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDealerRoleRow);
                return rowDealerRoleRow;
            }
            
            /// <summary>
            /// Primary-key lookup that returns null on a miss.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRoleRow FindByidDealerRole(int idDealerRole) {
                return ((DealerRoleRow)(this.Rows.Find(new object[] {
                            idDealerRole})));
            }
            
            /// <summary>
            /// Enumerates rows, each a DealerRoleRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DealerRoleDataTable cln = ((DealerRoleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes copies of this table typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DealerRoleDataTable();
            }
            
            /// <summary>
            /// Rebinds both column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidDealerRole = base.Columns["idDealerRole"];
                this.columnName = base.Columns["Name"];
            }
            
            /// <summary>
            /// Creates the two columns and makes idDealerRole a non-null primary key with no
            /// auto-increment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidDealerRole = new global::System.Data.DataColumn("idDealerRole", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealerRole);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // Passing true for isPrimaryKey is what lets FindByidDealerRole use Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DealerRoleKey1", new global::System.Data.DataColumn[] {
                                this.columnidDealerRole}, true));
                this.columnidDealerRole.AllowDBNull = false;
                this.columnidDealerRole.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row whose idDealerRole must be set before it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DealerRoleRow NewDealerRoleRow() {
                return ((DealerRoleRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every new row becomes a DealerRoleRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DealerRoleRow(builder);
            }
            
            /// <summary>
            /// Arrays of this table's rows are DealerRoleRow[] at runtime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DealerRoleRow);
            }
            
            /// <summary>
            /// Deletes and accepts the row. There is nothing to cascade.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDealerRoleRow(DealerRoleRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed table of idPermission and Name pairs, keyed by a caller-supplied id, with no
        /// relation to the other tables.
        /// </summary>
        [global::System.Serializable()]
        public class PermissionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Shortcuts to the idPermission and Name columns used by PermissionRow.
            /// </summary>
            private global::System.Data.DataColumn columnidPermission;
            
            private global::System.Data.DataColumn columnName;
            
            /// <summary>
            /// Names the table Permission before building its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PermissionDataTable() {
                this.TableName = "Permission";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a deserialized Permission table, copying only the settings that differ from
            /// its DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PermissionDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the data, and InitVars binds the column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PermissionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPermissionColumn {
                get {
                    return this.columnidPermission;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to PermissionRow; an out-of-range index throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PermissionRow this[int index] {
                get {
                    return ((PermissionRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a prepared row; a repeated idPermission throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPermissionRow(PermissionRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Both values come from the caller. A duplicate idPermission breaks PermissionKey1 and
            /// Rows.Add throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PermissionRow AddPermissionRow(int idPermission, string Name) {
                PermissionRow rowPermissionRow = ((PermissionRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idPermission,
                        Name};
                rowPermissionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPermissionRow);
                return rowPermissionRow;
            }
            
            /// <summary>
            /// Primary-key lookup that returns null when no row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PermissionRow FindByidPermission(int idPermission) {
                return ((PermissionRow)(this.Rows.Find(new object[] {
                            idPermission})));
            }
            
            /// <summary>
            /// Enumerates rows, each a PermissionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PermissionDataTable cln = ((PermissionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes copies of this table typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PermissionDataTable();
            }
            
            /// <summary>
            /// Rebinds both column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidPermission = base.Columns["idPermission"];
                this.columnName = base.Columns["Name"];
            }
            
            /// <summary>
            /// Creates the two columns and makes idPermission a non-null primary key without
            /// auto-increment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidPermission = new global::System.Data.DataColumn("idPermission", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPermission);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // Passing true for isPrimaryKey lets FindByidPermission use Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PermissionKey1", new global::System.Data.DataColumn[] {
                                this.columnidPermission}, true));
                this.columnidPermission.AllowDBNull = false;
                this.columnidPermission.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row whose idPermission must be set before it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PermissionRow NewPermissionRow() {
                return ((PermissionRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every new row becomes a PermissionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PermissionRow(builder);
            }
            
            /// <summary>
            /// Arrays of this table's rows are PermissionRow[] at runtime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PermissionRow);
            }
            
            /// <summary>
            /// Deletes and accepts the row; there is nothing to cascade.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePermissionRow(PermissionRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed child table of User. Each row's idUser points at a User row through
        /// UserUserPurchasePlan, and idUserPurchasePlan is a caller-supplied primary key. Deleting
        /// or re-keying the parent User reaches these rows through the cascade rules set in the
        /// outer InitClass.
        /// </summary>
        [global::System.Serializable()]
        public class UserPurchasePlanDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Shortcuts to the four columns. idUser is passed to the set so it can build the
            /// UserUserPurchasePlan constraint and relation.
            /// </summary>
            private global::System.Data.DataColumn columnidUserPurchasePlan;
            
            private global::System.Data.DataColumn columnidUser;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnQuantityRemaining;
            
            /// <summary>
            /// Names the table UserPurchasePlan before building its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanDataTable() {
                this.TableName = "UserPurchasePlan";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a deserialized table, copying only the settings that differ from its DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserPurchasePlanDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the data, and InitVars binds the four column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserPurchasePlanDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idUserPurchasePlanColumn {
                get {
                    return this.columnidUserPurchasePlan;
                }
            }
            
            /// <summary>
            /// Child side of UserUserPurchasePlan. It allows DBNull, so a plan with no user passes
            /// the foreign key, but reading idUser on such a row throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idUserColumn {
                get {
                    return this.columnidUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityRemainingColumn {
                get {
                    return this.columnQuantityRemaining;
                }
            }
            
            /// <summary>
            /// Same value as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to UserPurchasePlanRow; an out-of-range index throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanRow this[int index] {
                get {
                    return ((UserPurchasePlanRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a prepared row. A repeated key or an idUser with no User row throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserPurchasePlanRow(UserPurchasePlanRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// parentUserRowByUserUserPurchasePlan[0] reads the User row's first column, which is
            /// idUser, and a null parent throws NullReferenceException. A plan added for a new user
            /// with idUser -1 stores -1. If that user's key later changes to 42, the cascade
            /// rewrites this row's idUser to 42.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanRow AddUserPurchasePlanRow(int idUserPurchasePlan, UserRow parentUserRowByUserUserPurchasePlan, int idProduct, int QuantityRemaining) {
                UserPurchasePlanRow rowUserPurchasePlanRow = ((UserPurchasePlanRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idUserPurchasePlan,
                        parentUserRowByUserUserPurchasePlan[0],
                        idProduct,
                        QuantityRemaining};
                rowUserPurchasePlanRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUserPurchasePlanRow);
                return rowUserPurchasePlanRow;
            }
            
            /// <summary>
            /// Searches the idUserPurchasePlan primary key and returns null on a miss.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanRow FindByidUserPurchasePlan(int idUserPurchasePlan) {
                return ((UserPurchasePlanRow)(this.Rows.Find(new object[] {
                            idUserPurchasePlan})));
            }
            
            /// <summary>
            /// Enumerates rows, each a UserPurchasePlanRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserPurchasePlanDataTable cln = ((UserPurchasePlanDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes copies of this table typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserPurchasePlanDataTable();
            }
            
            /// <summary>
            /// Rebinds the four column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidUserPurchasePlan = base.Columns["idUserPurchasePlan"];
                this.columnidUser = base.Columns["idUser"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnQuantityRemaining = base.Columns["QuantityRemaining"];
            }
            
            /// <summary>
            /// Creates the columns in the order AddUserPurchasePlanRow fills them, then makes
            /// idUserPurchasePlan a non-null primary key without auto-increment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidUserPurchasePlan = new global::System.Data.DataColumn("idUserPurchasePlan", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidUserPurchasePlan);
                this.columnidUser = new global::System.Data.DataColumn("idUser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidUser);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnQuantityRemaining = new global::System.Data.DataColumn("QuantityRemaining", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantityRemaining);
                // Passing true for isPrimaryKey lets FindByidUserPurchasePlan use Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("UserPurchasePlanKey1", new global::System.Data.DataColumn[] {
                                this.columnidUserPurchasePlan}, true));
                this.columnidUserPurchasePlan.AllowDBNull = false;
                this.columnidUserPurchasePlan.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with every column DBNull. Both the key and idUser need values
            /// before it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanRow NewUserPurchasePlanRow() {
                return ((UserPurchasePlanRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every new row becomes a UserPurchasePlanRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserPurchasePlanRow(builder);
            }
            
            /// <summary>
            /// This type is what lets UserRow.GetUserPurchasePlanRows cast the child-row array to
            /// UserPurchasePlanRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserPurchasePlanRow);
            }
            
            /// <summary>
            /// Deletes and accepts the row in one step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserPurchasePlanRow(UserPurchasePlanRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PersonRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The table is cast once in the constructor, so every property reads through that
            /// table's cached column fields. If those fields were not rebound after cloning or
            /// deserialization, each accessor would fail.
            /// </summary>
            private PersonDataTable tablePerson;
            
            /// <summary>
            /// Only PersonDataTable.NewRowFromBuilder creates these rows. The builder ties the row
            /// to that table, so the cast to PersonDataTable always matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PersonRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePerson = ((PersonDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull guard is needed here because the column disallows null. A new row already
            /// holds its auto-increment value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPerson {
                get {
                    return ((int)(this[this.tablePerson.idPersonColumn]));
                }
                set {
                    this[this.tablePerson.idPersonColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to string throws InvalidCastException, which is rethrown as
            /// StrongTypingException with the original as inner exception. No IsFirstNameNull
            /// helper exists, so callers test IsNull(table.FirstNameColumn) before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstName {
                get {
                    try {
                        return ((string)(this[this.tablePerson.FirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstName\' in table \'Person\' is DBNull.", e);
                    }
                }
                // Assigning null stores DBNull in the column, after which the getter above throws
                // instead of returning null.
                set {
                    this[this.tablePerson.FirstNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull-to-StrongTypingException translation as FirstName; check IsNull on
            /// LastNameColumn before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastName {
                get {
                    try {
                        return ((string)(this[this.tablePerson.LastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastName\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.LastNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws StrongTypingException when Company is DBNull, which is its state on any row
            /// where it was never set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Company {
                get {
                    try {
                        return ((string)(this[this.tablePerson.CompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Company\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.CompanyColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads Address with the same DBNull translation. The setter accepts any string, with
            /// no length or format check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tablePerson.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.AddressColumn] = value;
                }
            }
            
            /// <summary>
            /// City throws StrongTypingException on DBNull like the other string columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tablePerson.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.CityColumn] = value;
                }
            }
            
            /// <summary>
            /// State is a plain string column with no constraint; DBNull reads throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tablePerson.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.StateColumn] = value;
                }
            }
            
            /// <summary>
            /// Zip is stored as a string, so values with leading zeros or letters keep their exact
            /// form; DBNull reads throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zip {
                get {
                    try {
                        return ((string)(this[this.tablePerson.ZipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zip\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.ZipColumn] = value;
                }
            }
            
            /// <summary>
            /// Country reads throw StrongTypingException when the value is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tablePerson.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.CountryColumn] = value;
                }
            }
            
            /// <summary>
            /// EMail is an unconstrained string; a never-set value makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EMail {
                get {
                    try {
                        return ((string)(this[this.tablePerson.EMailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMail\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.EMailColumn] = value;
                }
            }
            
            /// <summary>
            /// DayPhone follows the same getter pattern, throwing StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DayPhone {
                get {
                    try {
                        return ((string)(this[this.tablePerson.DayPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DayPhone\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.DayPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// NightPhone follows the same getter pattern, throwing StrongTypingException on
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NightPhone {
                get {
                    try {
                        return ((string)(this[this.tablePerson.NightPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NightPhone\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.NightPhoneColumn] = value;
                }
            }
            
            /// <summary>
            /// The bool column has no default, so on a row from NewPersonRow SendEmail is DBNull
            /// and this getter throws until a value is set. AddPersonRow always supplies one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SendEmail {
                get {
                    try {
                        return ((bool)(this[this.tablePerson.SendEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SendEmail\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.SendEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Like SendEmail, this has no default and throws on a never-set row. AddPersonRow
            /// always fills it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    try {
                        return ((bool)(this[this.tablePerson.DeletedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Deleted\' in table \'Person\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePerson.DeletedColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns an empty array when this row's table has no PersonUser child relation, for
            /// example if the relation was removed. Otherwise the base returns the User rows whose
            /// idPerson equals this row's key, typed UserRow[] through UserDataTable.GetRowType. A
            /// Person with no users also gets an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow[] GetUserRows() {
                if ((this.Table.ChildRelations["PersonUser"] == null)) {
                    return new UserRow[0];
                }
                else {
                    return ((UserRow[])(base.GetChildRows(this.Table.ChildRelations["PersonUser"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class UserRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed row over a User record. It caches its UserDataTable so every property reaches
            /// its column through the table's fields. Only five nullable columns get IsNull and
            /// SetNull helpers; the others must be checked with IsNull on the table's column.
            /// </summary>
            private UserDataTable tableUser;
            
            /// <summary>
            /// Created only by UserDataTable.NewRowFromBuilder, so the table cast always succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUser = ((UserDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull guard is needed: idUser disallows null and new rows receive an
            /// auto-increment value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idUser {
                get {
                    return ((int)(this[this.tableUser.idUserColumn]));
                }
                set {
                    this[this.tableUser.idUserColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws StrongTypingException when UserName is DBNull; there is no IsUserNameNull
            /// helper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableUser.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.UserNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Same getter pattern; a DBNull Password throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableUser.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.PasswordColumn] = value;
                }
            }
            
            /// <summary>
            /// Call IsNicknameNull first, since reading a DBNull Nickname throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Nickname {
                get {
                    try {
                        return ((string)(this[this.tableUser.NicknameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Nickname\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.NicknameColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting DBNull to int fails, so a User with no idDealer makes this getter throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealer {
                get {
                    try {
                        return ((int)(this[this.tableUser.idDealerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idDealer\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.idDealerColumn] = value;
                }
            }
            
            /// <summary>
            /// The column allows DBNull, so a User not linked to any Person makes this getter throw
            /// StrongTypingException. Setting it to a value with no matching Person throws from the
            /// foreign key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPerson {
                get {
                    try {
                        return ((int)(this[this.tableUser.idPersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPerson\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.idPersonColumn] = value;
                }
            }
            
            /// <summary>
            /// Pair this with IsidPhotoNull, because a DBNull idPhoto makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPhoto {
                get {
                    try {
                        return ((int)(this[this.tableUser.idPhotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPhoto\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.idPhotoColumn] = value;
                }
            }
            
            /// <summary>
            /// CustomerId is a string column; a DBNull value throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerId {
                get {
                    try {
                        return ((string)(this[this.tableUser.CustomerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerId\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.CustomerIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same string-getter pattern and throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PasswordReminder {
                get {
                    try {
                        return ((string)(this[this.tableUser.PasswordReminderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PasswordReminder\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.PasswordReminderColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull idMembershipPlan throws on read. No relation in this set constrains its
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idMembershipPlan {
                get {
                    try {
                        return ((int)(this[this.tableUser.idMembershipPlanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idMembershipPlan\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.idMembershipPlanColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime cast from DBNull fails, so a never-set MembershipStartDate throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime MembershipStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUser.MembershipStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MembershipStartDate\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.MembershipStartDateColumn] = value;
                }
            }
            
            /// <summary>
            /// DateCreated has no default, so a row from NewUserRow throws here until the value is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUser.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default; reading it on a never-set row throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BuiltIn {
                get {
                    try {
                        return ((bool)(this[this.tableUser.BuiltInColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BuiltIn\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.BuiltInColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default, separate from Person's Deleted column; a never-set value
            /// throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    try {
                        return ((bool)(this[this.tableUser.DeletedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Deleted\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.DeletedColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull SecretQuestion throws StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SecretQuestion {
                get {
                    try {
                        return ((string)(this[this.tableUser.SecretQuestionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecretQuestion\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.SecretQuestionColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull SecretAnswer throws StrongTypingException on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SecretAnswer {
                get {
                    try {
                        return ((string)(this[this.tableUser.SecretAnswerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecretAnswer\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.SecretAnswerColumn] = value;
                }
            }
            
            /// <summary>
            /// Use IsBirthDateNull first, since a DBNull BirthDate cannot be cast to DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime BirthDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUser.BirthDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BirthDate\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.BirthDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default; a never-set value throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AdultVerified {
                get {
                    try {
                        return ((bool)(this[this.tableUser.AdultVerifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AdultVerified\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.AdultVerifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default; a never-set value throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Locked {
                get {
                    try {
                        return ((bool)(this[this.tableUser.LockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Locked\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.LockedColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored as an int. Check IsGenderNull first, because DBNull makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Gender {
                get {
                    try {
                        return ((int)(this[this.tableUser.GenderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Gender\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.GenderColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default; a never-set value throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Publish {
                get {
                    try {
                        return ((bool)(this[this.tableUser.PublishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Publish\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.PublishColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool with no default; a never-set value throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    try {
                        return ((bool)(this[this.tableUser.EnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Enabled\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.EnabledColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull LastLogin throws on read. AddUserRow always supplies a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LastLogin {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUser.LastLoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastLogin\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.LastLoginColumn] = value;
                }
            }
            
            /// <summary>
            /// Check IsContentTypeNull before reading, because DBNull throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContentType {
                get {
                    try {
                        return ((int)(this[this.tableUser.ContentTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContentType\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.ContentTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column with no default. A never-set LogonCount throws on read rather than
            /// returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LogonCount {
                get {
                    try {
                        return ((int)(this[this.tableUser.LogonCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LogonCount\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.LogonCountColumn] = value;
                }
            }
            
            /// <summary>
            /// GetParentRow returns null when idPerson is DBNull or matches no Person row. Setting
            /// a Person copies its idPerson into this row, and the lookup by relation name throws
            /// or fails if the PersonUser relation is missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonRow PersonRow {
                get {
                    return ((PersonRow)(this.GetParentRow(this.Table.ParentRelations["PersonUser"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PersonUser"]);
                }
            }
            
            /// <summary>
            /// True when Nickname holds DBNull. Test this before reading Nickname to avoid
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNicknameNull() {
                return this.IsNull(this.tableUser.NicknameColumn);
            }
            
            /// <summary>
            /// Stores DBNull, which Convert.DBNull and DBNull.Value both denote. Nickname then
            /// reads as null through IsNicknameNull and throws through the property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNicknameNull() {
                this[this.tableUser.NicknameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when idPhoto holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidPhotoNull() {
                return this.IsNull(this.tableUser.idPhotoColumn);
            }
            
            /// <summary>
            /// Clears idPhoto to DBNull; afterwards the idPhoto getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidPhotoNull() {
                this[this.tableUser.idPhotoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when BirthDate holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBirthDateNull() {
                return this.IsNull(this.tableUser.BirthDateColumn);
            }
            
            /// <summary>
            /// Clears BirthDate to DBNull; the typed getter then throws until a new date is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBirthDateNull() {
                this[this.tableUser.BirthDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Gender holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGenderNull() {
                return this.IsNull(this.tableUser.GenderColumn);
            }
            
            /// <summary>
            /// Clears Gender to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGenderNull() {
                this[this.tableUser.GenderColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ContentType holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContentTypeNull() {
                return this.IsNull(this.tableUser.ContentTypeColumn);
            }
            
            /// <summary>
            /// Clears ContentType to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContentTypeNull() {
                this[this.tableUser.ContentTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns an empty array when the UserUserPurchasePlan child relation is absent, or
            /// when the user has no plans. Otherwise it returns the plan rows whose idUser equals
            /// this row's key, already typed by UserPurchasePlanDataTable.GetRowType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserPurchasePlanRow[] GetUserPurchasePlanRows() {
                if ((this.Table.ChildRelations["UserUserPurchasePlan"] == null)) {
                    return new UserPurchasePlanRow[0];
                }
                else {
                    return ((UserPurchasePlanRow[])(base.GetChildRows(this.Table.ChildRelations["UserUserPurchasePlan"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class RoleRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached owning table, set once so Name and idRole can reach their columns.
            /// </summary>
            private RoleDataTable tableRole;
            
            /// <summary>
            /// Created only through RoleDataTable.NewRowFromBuilder, so the cast always succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RoleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRole = ((RoleDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull guard is needed, since idRole disallows null. New rows have no value here
            /// until one is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idRole {
                get {
                    return ((int)(this[this.tableRole.idRoleColumn]));
                }
                set {
                    this[this.tableRole.idRoleColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull Name is rethrown as StrongTypingException naming the Role table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableRole.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Role\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRole.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class DealerRoleRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached owning table for the DealerRole column lookups.
            /// </summary>
            private DealerRoleDataTable tableDealerRole;
            
            /// <summary>
            /// Created only through DealerRoleDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DealerRoleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDealerRole = ((DealerRoleDataTable)(this.Table));
            }
            
            /// <summary>
            /// The key column disallows null, so the getter has no DBNull wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idDealerRole {
                get {
                    return ((int)(this[this.tableDealerRole.idDealerRoleColumn]));
                }
                set {
                    this[this.tableDealerRole.idDealerRoleColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull Name throws StrongTypingException naming the DealerRole table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDealerRole.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DealerRole\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDealerRole.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class PermissionRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached owning table for the Permission column lookups.
            /// </summary>
            private PermissionDataTable tablePermission;
            
            /// <summary>
            /// Created only through PermissionDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PermissionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePermission = ((PermissionDataTable)(this.Table));
            }
            
            /// <summary>
            /// The key column disallows null, so the getter has no DBNull wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPermission {
                get {
                    return ((int)(this[this.tablePermission.idPermissionColumn]));
                }
                set {
                    this[this.tablePermission.idPermissionColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull Name throws StrongTypingException naming the Permission table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablePermission.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Permission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePermission.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class UserPurchasePlanRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached owning table through which the four plan columns are read.
            /// </summary>
            private UserPurchasePlanDataTable tableUserPurchasePlan;
            
            /// <summary>
            /// Created only through UserPurchasePlanDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserPurchasePlanRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserPurchasePlan = ((UserPurchasePlanDataTable)(this.Table));
            }
            
            /// <summary>
            /// The key column disallows null, so there is no DBNull wrapper. It has no
            /// auto-increment, so the caller sets the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idUserPurchasePlan {
                get {
                    return ((int)(this[this.tableUserPurchasePlan.idUserPurchasePlanColumn]));
                }
                set {
                    this[this.tableUserPurchasePlan.idUserPurchasePlanColumn] = value;
                }
            }
            
            /// <summary>
            /// A plan with no user holds DBNull here, and the getter then throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idUser {
                get {
                    try {
                        return ((int)(this[this.tableUserPurchasePlan.idUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idUser\' in table \'UserPurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUserPurchasePlan.idUserColumn] = value;
                }
            }
            
            /// <summary>
            /// idProduct is not tied to any table in this set; DBNull reads throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        return ((int)(this[this.tableUserPurchasePlan.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'UserPurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUserPurchasePlan.idProductColumn] = value;
                }
            }
            
            /// <summary>
            /// A plain int column with no range check, so negative or zero quantities are stored as
            /// given. DBNull reads throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QuantityRemaining {
                get {
                    try {
                        return ((int)(this[this.tableUserPurchasePlan.QuantityRemainingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuantityRemaining\' in table \'UserPurchasePlan\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUserPurchasePlan.QuantityRemainingColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns null when idUser is DBNull or matches no User. Setting a User row copies its
            /// idUser here, and afterwards the cascade rule keeps the two in step when that user's
            /// key changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["UserUserPurchasePlan"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["UserUserPurchasePlan"]);
                }
            }
        }
    }
}
