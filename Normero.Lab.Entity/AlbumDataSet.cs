/*
 * Holds albums and the photo ids linked to them as two typed tables, Album and AlbumPhoto. The
 * AlbumAlbumPhoto relation and a cascading foreign key on idAlbum tie them together. Every path
 * that builds or replaces the schema ends by binding the cached table, column and relation fields
 * to the objects now in the collections: the public constructor, deserialization, Clone and table
 * removal. InitClass does this for a fresh schema and InitVars for an existing one. The typed row
 * classes read and write through those cached columns, so a field left unbound breaks every
 * accessor that uses it.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("AlbumDataSet")]
    public class AlbumDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the Album table in base.Tables. InitClass creates it, and InitVars
        /// reads it again by name, leaving it null when no table has that name.
        /// </summary>
        private AlbumDataTable tableAlbum;
        
        /// <summary>
        /// Cached reference to the AlbumPhoto table, the child side of the relation. It is kept the
        /// same way as tableAlbum.
        /// </summary>
        private AlbumPhotoDataTable tableAlbumPhoto;
        
        /// <summary>
        /// The relation from Album.idAlbum to AlbumPhoto.idAlbum. InitVars reads it again by name,
        /// so it follows the set's current Relations collection and becomes null once that relation
        /// is gone.
        /// </summary>
        private global::System.Data.DataRelation relationAlbumAlbumPhoto;
        
        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts at IncludeSchema, so
        /// serialized data carries its XML schema unless a caller changes this.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AlbumDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. Passing false to the base skips the base's own schema
        /// construction, so one of the branches below must supply the tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected AlbumDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary format: the base has already restored the tables, each through its own
            // serialization constructor, which bound its columns. That is why only the set-level
            // fields are bound here, with initTable false.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // Otherwise the schema arrives as an XML string stored under the XmlSchema key of the
            // serialization info.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema path: the schema is read into a scratch DataSet and each known table
            // is wrapped in its typed class. Merge then copies in the columns, constraints and
            // relation the wrappers lack.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The typed wrapper constructor copies only the name and table settings. A table
                // absent from the incoming schema is skipped, and its field stays null after
                // InitVars.
                if ((ds.Tables["Album"] != null)) {
                    base.Tables.Add(new AlbumDataTable(ds.Tables["Album"]));
                }
                if ((ds.Tables["AlbumPhoto"] != null)) {
                    base.Tables.Add(new AlbumPhotoDataTable(ds.Tables["AlbumPhoto"]));
                }
                // The incoming set's name, prefix, namespace, locale, case rule and constraint
                // enforcement replace this instance's values before Merge brings in the schema.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets Merge create every column and constraint the empty
                // typed wrappers do not have yet. InitVars then binds all fields to what Merge
                // produced.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // ExcludeSchema path: the XML schema is read straight into this instance, and no
                // table is wrapped in a typed class.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema is in place, since rows need their columns
            // to exist.
            this.GetSerializationData(info, context);
            // The removal handler is attached once the schema is complete, as in the public
            // constructor.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field, not a fresh lookup. It is null when the schema has no Album
        /// table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AlbumDataTable Album {
            get {
                return this.tableAlbum;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AlbumPhotoDataTable AlbumPhoto {
            get {
                return this.tableAlbumPhoto;
            }
        }
        
        /// <summary>
        /// Reads and writes a private field. Clone copies the value across explicitly for that
        /// reason.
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
        /// Returns the same collection as base.Tables. It is declared again only to hide it from
        /// designer serialization.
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
        /// Base-class hook through which the base asks for the typed schema. It repeats the
        /// constructor's InitClass sequence but attaches no SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone copies the schema into a new AlbumDataSet. InitVars then points the clone's
        /// fields at the clone's own tables and relation, not this set's, and the serialization
        /// mode is copied by hand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            AlbumDataSet cln = ((AlbumDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false stops the designer from persisting Tables and Relations, which InitClass
        /// recreates on every construction.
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
        /// Full binding: the set's own fields plus each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks everything up by name. A missing table yields null and its column binding is
        /// skipped. A table with that name that is not the typed class makes the cast throw
        /// InvalidCastException. With initTable false only the set-level fields change, which suits
        /// tables that already bound their own columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableAlbum = ((AlbumDataTable)(base.Tables["Album"]));
            if ((initTable == true)) {
                if ((this.tableAlbum != null)) {
                    this.tableAlbum.InitVars();
                }
            }
            this.tableAlbumPhoto = ((AlbumPhotoDataTable)(base.Tables["AlbumPhoto"]));
            if ((initTable == true)) {
                if ((this.tableAlbumPhoto != null)) {
                    this.tableAlbumPhoto.InitVars();
                }
            }
            // Null when no relation of that name exists, for example after it was removed.
            this.relationAlbumAlbumPhoto = this.Relations["AlbumAlbumPhoto"];
        }
        
        /// <summary>
        /// Builds the schema from nothing, and order matters here. Both tables must be in the set
        /// before the constraint and relation that span their columns are created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "AlbumDataSet";
            this.Prefix = "";
            // XML namespace written with the set's XML data and schema.
            this.Namespace = "http://www.normero.com/AlbumDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAlbum = new AlbumDataTable();
            base.Tables.Add(this.tableAlbum);
            this.tableAlbumPhoto = new AlbumPhotoDataTable();
            base.Tables.Add(this.tableAlbumPhoto);
            global::System.Data.ForeignKeyConstraint fkc;
            // Every non-null AlbumPhoto.idAlbum must match an Album.idAlbum. The parent column is
            // unique through AlbumKey1, which a foreign key's parent side requires.
            fkc = new global::System.Data.ForeignKeyConstraint("AlbumAlbumPhoto", new global::System.Data.DataColumn[] {
                        this.tableAlbum.idAlbumColumn}, new global::System.Data.DataColumn[] {
                        this.tableAlbumPhoto.idAlbumColumn});
            this.tableAlbumPhoto.Constraints.Add(fkc);
            // AcceptRejectRule.None: calling AcceptChanges or RejectChanges on an Album row does
            // not carry over to its AlbumPhoto rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade on delete and update. Say Album row 5 owns two AlbumPhoto rows: changing its
            // idAlbum to 7 rewrites both children to 7, and deleting it deletes both.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // createConstraints is false because the foreign key above already exists. The
            // relation only adds navigation, used by GetAlbumPhotoRows and AlbumPhotoRow.AlbumRow.
            this.relationAlbumAlbumPhoto = new global::System.Data.DataRelation("AlbumAlbumPhoto", new global::System.Data.DataColumn[] {
                        this.tableAlbum.idAlbumColumn}, new global::System.Data.DataColumn[] {
                        this.tableAlbumPhoto.idAlbumColumn}, false);
            this.Relations.Add(this.relationAlbumAlbumPhoto);
        }
        
        /// <summary>
        /// Only Remove triggers binding again, so after a table or relation is removed its field
        /// becomes null instead of pointing at a detached object. Tables or relations added later
        /// are not picked up by the fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed Album table. Enumerating it yields the DataRow objects in Rows, each of which is
        /// an AlbumRow.
        /// </summary>
        [global::System.Serializable()]
        public class AlbumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are set when InitClass creates the columns and are read again by name
            /// in InitVars. A field is null if its column is absent.
            /// </summary>
            private global::System.Data.DataColumn columnidAlbum;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnShared;
            
            private global::System.Data.DataColumn columnHiResDownload;
            
            private global::System.Data.DataColumn columnWatermarkText;
            
            private global::System.Data.DataColumn columnWatermarkColor;
            
            private global::System.Data.DataColumn columnWatermarkFontSize;
            
            private global::System.Data.DataColumn columnWatermarkFontFace;
            
            private global::System.Data.DataColumn columnAllowComments;
            
            private global::System.Data.DataColumn columnAllowOrder;
            
            private global::System.Data.DataColumn columnAllowAdd;
            
            private global::System.Data.DataColumn columnAllowRatings;
            
            private global::System.Data.DataColumn columnThumbnailSize;
            
            private global::System.Data.DataColumn columnViewingSize;
            
            private global::System.Data.DataColumn columnShowPhotoProperties;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnPhotoCount;
            
            private global::System.Data.DataColumn columnUrl;
            
            private global::System.Data.DataColumn columnidCoverPhoto;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumDataTable() {
                // The set's InitVars and the deserialization constructor find this table by the
                // name Album, so the name must match those lookups.
                this.TableName = "Album";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlbumDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only where the source table
                // overrides its set. Otherwise this table keeps following the set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through ToString, so two cultures with the same name count
                // as equal.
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
            /// The base restores the columns from the serialized data, and InitVars then binds the
            /// column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected AlbumDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The primary key column. It is also the parent side of AlbumAlbumPhoto and the column
            /// FindByidAlbum searches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idAlbumColumn {
                get {
                    return this.columnidAlbum;
                }
            }
            
            /// <summary>
            /// Each column property gives callers the DataColumn for IsNull, filters or binding. It
            /// is null if InitVars found no column of that name.
            /// </summary>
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
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SharedColumn {
                get {
                    return this.columnShared;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiResDownloadColumn {
                get {
                    return this.columnHiResDownload;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WatermarkTextColumn {
                get {
                    return this.columnWatermarkText;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WatermarkColorColumn {
                get {
                    return this.columnWatermarkColor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WatermarkFontSizeColumn {
                get {
                    return this.columnWatermarkFontSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WatermarkFontFaceColumn {
                get {
                    return this.columnWatermarkFontFace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowCommentsColumn {
                get {
                    return this.columnAllowComments;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowOrderColumn {
                get {
                    return this.columnAllowOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowAddColumn {
                get {
                    return this.columnAllowAdd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowRatingsColumn {
                get {
                    return this.columnAllowRatings;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ThumbnailSizeColumn {
                get {
                    return this.columnThumbnailSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewingSizeColumn {
                get {
                    return this.columnViewingSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowPhotoPropertiesColumn {
                get {
                    return this.columnShowPhotoProperties;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotoCountColumn {
                get {
                    return this.columnPhotoCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UrlColumn {
                get {
                    return this.columnUrl;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idCoverPhotoColumn {
                get {
                    return this.columnidCoverPhoto;
                }
            }
            
            /// <summary>
            /// Reads Rows.Count, so rows marked Deleted but not yet accepted are still counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Access by position. An index outside 0 to Count-1 throws from Rows. The cast holds
            /// because NewRowFromBuilder makes every row an AlbumRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumRow this[int index] {
                get {
                    return ((AlbumRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row built with NewAlbumRow. It must not already belong to a table, and a
            /// repeated idAlbum fails AlbumKey1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAlbumRow(AlbumRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// ItemArray assigns values by position, so the array must follow the order in which
            /// InitClass adds columns. idCoverPhoto, the last column, gets no value and stays
            /// DBNull. Rows.Add then checks AlbumKey1: a repeated idAlbum throws
            /// ConstraintException and the row is not added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumRow AddAlbumRow(int idAlbum, string Name, string Description, string Password, bool Shared, bool HiResDownload, string WatermarkText, int WatermarkColor, int WatermarkFontSize, string WatermarkFontFace, bool AllowComments, bool AllowOrder, bool AllowAdd, bool AllowRatings, int ThumbnailSize, int ViewingSize, bool ShowPhotoProperties, global::System.DateTime DateCreated, global::System.DateTime DateModified, int PhotoCount, string Url) {
                AlbumRow rowAlbumRow = ((AlbumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idAlbum,
                        Name,
                        Description,
                        Password,
                        Shared,
                        HiResDownload,
                        WatermarkText,
                        WatermarkColor,
                        WatermarkFontSize,
                        WatermarkFontFace,
                        AllowComments,
                        AllowOrder,
                        AllowAdd,
                        AllowRatings,
                        ThumbnailSize,
                        ViewingSize,
                        ShowPhotoProperties,
                        DateCreated,
                        DateModified,
                        PhotoCount,
                        Url};
                rowAlbumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAlbumRow);
                return rowAlbumRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumRow FindByidAlbum(int idAlbum) {
                // Searches by the primary key that AlbumKey1 sets up, and returns null when no row
                // has that idAlbum.
                return ((AlbumRow)(this.Rows.Find(new object[] {
                            idAlbum})));
            }
            
            /// <summary>
            /// Enumerates Rows directly, so Deleted rows appear too, and reading their fields
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // InitVars binds the clone's column fields by name to the columns of the cloned
                // table, so they never point back at this table's columns.
                AlbumDataTable cln = ((AlbumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Factory the base class calls when it needs a new table of this type, as in Clone, so
            /// the copy is an AlbumDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AlbumDataTable();
            }
            
            /// <summary>
            /// Uses the same names InitClass gives the columns. Renaming a column in only one of
            /// the two places leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidAlbum = base.Columns["idAlbum"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnPassword = base.Columns["Password"];
                this.columnShared = base.Columns["Shared"];
                this.columnHiResDownload = base.Columns["HiResDownload"];
                this.columnWatermarkText = base.Columns["WatermarkText"];
                this.columnWatermarkColor = base.Columns["WatermarkColor"];
                this.columnWatermarkFontSize = base.Columns["WatermarkFontSize"];
                this.columnWatermarkFontFace = base.Columns["WatermarkFontFace"];
                this.columnAllowComments = base.Columns["AllowComments"];
                this.columnAllowOrder = base.Columns["AllowOrder"];
                this.columnAllowAdd = base.Columns["AllowAdd"];
                this.columnAllowRatings = base.Columns["AllowRatings"];
                this.columnThumbnailSize = base.Columns["ThumbnailSize"];
                this.columnViewingSize = base.Columns["ViewingSize"];
                this.columnShowPhotoProperties = base.Columns["ShowPhotoProperties"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnPhotoCount = base.Columns["PhotoCount"];
                this.columnUrl = base.Columns["Url"];
                this.columnidCoverPhoto = base.Columns["idCoverPhoto"];
            }
            
            /// <summary>
            /// This order fixes each column's ordinal. AddAlbumRow fills columns by position, and
            /// AlbumPhotoDataTable.AddAlbumPhotoRow reads the parent's idAlbum as index 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // No column gets a default value, so every field of a new row starts as DBNull
                // until assigned.
                this.columnidAlbum = new global::System.Data.DataColumn("idAlbum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidAlbum);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnShared = new global::System.Data.DataColumn("Shared", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShared);
                this.columnHiResDownload = new global::System.Data.DataColumn("HiResDownload", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiResDownload);
                this.columnWatermarkText = new global::System.Data.DataColumn("WatermarkText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatermarkText);
                this.columnWatermarkColor = new global::System.Data.DataColumn("WatermarkColor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatermarkColor);
                this.columnWatermarkFontSize = new global::System.Data.DataColumn("WatermarkFontSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatermarkFontSize);
                this.columnWatermarkFontFace = new global::System.Data.DataColumn("WatermarkFontFace", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWatermarkFontFace);
                this.columnAllowComments = new global::System.Data.DataColumn("AllowComments", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowComments);
                this.columnAllowOrder = new global::System.Data.DataColumn("AllowOrder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowOrder);
                this.columnAllowAdd = new global::System.Data.DataColumn("AllowAdd", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowAdd);
                this.columnAllowRatings = new global::System.Data.DataColumn("AllowRatings", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowRatings);
                this.columnThumbnailSize = new global::System.Data.DataColumn("ThumbnailSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThumbnailSize);
                this.columnViewingSize = new global::System.Data.DataColumn("ViewingSize", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewingSize);
                this.columnShowPhotoProperties = new global::System.Data.DataColumn("ShowPhotoProperties", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowPhotoProperties);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnPhotoCount = new global::System.Data.DataColumn("PhotoCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhotoCount);
                this.columnUrl = new global::System.Data.DataColumn("Url", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrl);
                this.columnidCoverPhoto = new global::System.Data.DataColumn("idCoverPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCoverPhoto);
                // true makes AlbumKey1 the primary key. Rows.Find needs that key, and the set's
                // foreign key relies on the unique parent values it guarantees.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("AlbumKey1", new global::System.Data.DataColumn[] {
                                this.columnidAlbum}, true));
                // idAlbum may not hold DBNull, so a row without it is rejected when added.
                this.columnidAlbum.AllowDBNull = false;
                this.columnidAlbum.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumRow NewAlbumRow() {
                return ((AlbumRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AlbumRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AlbumRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAlbumRow(AlbumRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Serializable()]
        public class AlbumPhotoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidAlbum;
            
            private global::System.Data.DataColumn columnidPhoto;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumPhotoDataTable() {
                // The set finds this table by the name AlbumPhoto, so the name must match.
                this.TableName = "AlbumPhoto";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlbumPhotoDataTable(global::System.Data.DataTable table) {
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
            protected AlbumPhotoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idAlbumColumn {
                get {
                    return this.columnidAlbum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPhotoColumn {
                get {
                    return this.columnidPhoto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumPhotoRow this[int index] {
                get {
                    return ((AlbumPhotoRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAlbumPhotoRow(AlbumPhotoRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumPhotoRow AddAlbumPhotoRow(AlbumRow parentAlbumRowByAlbumAlbumPhoto, int idPhoto) {
                AlbumPhotoRow rowAlbumPhotoRow = ((AlbumPhotoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        parentAlbumRowByAlbumAlbumPhoto[0],
                        idPhoto};
                rowAlbumPhotoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAlbumPhotoRow);
                return rowAlbumPhotoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AlbumPhotoDataTable cln = ((AlbumPhotoDataTable)(base.Clone()));
                // InitVars points the clone's two column fields at its own columns.
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AlbumPhotoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidAlbum = base.Columns["idAlbum"];
                this.columnidPhoto = base.Columns["idPhoto"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidAlbum = new global::System.Data.DataColumn("idAlbum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidAlbum);
                this.columnidPhoto = new global::System.Data.DataColumn("idPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPhoto);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumPhotoRow NewAlbumPhotoRow() {
                return ((AlbumPhotoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AlbumPhotoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AlbumPhotoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAlbumPhotoRow(AlbumPhotoRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class AlbumRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table, captured in the constructor. Every accessor depends on that table's
            /// column fields having been bound.
            /// </summary>
            private AlbumDataTable tableAlbum;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlbumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Rows are only created through the table's NewRowFromBuilder, so this cast always
                // matches.
                this.tableAlbum = ((AlbumDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idAlbum {
                get {
                    return ((int)(this[this.tableAlbum.idAlbumColumn]));
                }
                set {
                    this[this.tableAlbum.idAlbumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Shared {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.SharedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Shared\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.SharedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool HiResDownload {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.HiResDownloadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HiResDownload\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.HiResDownloadColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WatermarkText {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.WatermarkTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WatermarkText\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.WatermarkTextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WatermarkColor {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.WatermarkColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WatermarkColor\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.WatermarkColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WatermarkFontSize {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.WatermarkFontSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WatermarkFontSize\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.WatermarkFontSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WatermarkFontFace {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.WatermarkFontFaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WatermarkFontFace\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.WatermarkFontFaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowComments {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.AllowCommentsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowComments\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.AllowCommentsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowOrder {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.AllowOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowOrder\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.AllowOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowAdd {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.AllowAddColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowAdd\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.AllowAddColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowRatings {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.AllowRatingsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowRatings\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.AllowRatingsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ThumbnailSize {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.ThumbnailSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThumbnailSize\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.ThumbnailSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ViewingSize {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.ViewingSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewingSize\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.ViewingSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowPhotoProperties {
                get {
                    try {
                        return ((bool)(this[this.tableAlbum.ShowPhotoPropertiesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowPhotoProperties\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.ShowPhotoPropertiesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateCreated {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAlbum.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAlbum.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PhotoCount {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.PhotoCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotoCount\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.PhotoCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Url {
                get {
                    try {
                        return ((string)(this[this.tableAlbum.UrlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Url\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.UrlColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCoverPhoto {
                get {
                    try {
                        return ((int)(this[this.tableAlbum.idCoverPhotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCoverPhoto\' in table \'Album\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbum.idCoverPhotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableAlbum.PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableAlbum.PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSharedNull() {
                return this.IsNull(this.tableAlbum.SharedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSharedNull() {
                this[this.tableAlbum.SharedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiResDownloadNull() {
                return this.IsNull(this.tableAlbum.HiResDownloadColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiResDownloadNull() {
                this[this.tableAlbum.HiResDownloadColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWatermarkTextNull() {
                return this.IsNull(this.tableAlbum.WatermarkTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWatermarkTextNull() {
                this[this.tableAlbum.WatermarkTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWatermarkColorNull() {
                return this.IsNull(this.tableAlbum.WatermarkColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWatermarkColorNull() {
                this[this.tableAlbum.WatermarkColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWatermarkFontSizeNull() {
                return this.IsNull(this.tableAlbum.WatermarkFontSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWatermarkFontSizeNull() {
                this[this.tableAlbum.WatermarkFontSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWatermarkFontFaceNull() {
                return this.IsNull(this.tableAlbum.WatermarkFontFaceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWatermarkFontFaceNull() {
                this[this.tableAlbum.WatermarkFontFaceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowCommentsNull() {
                return this.IsNull(this.tableAlbum.AllowCommentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowCommentsNull() {
                this[this.tableAlbum.AllowCommentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowOrderNull() {
                return this.IsNull(this.tableAlbum.AllowOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowOrderNull() {
                this[this.tableAlbum.AllowOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowAddNull() {
                return this.IsNull(this.tableAlbum.AllowAddColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowAddNull() {
                this[this.tableAlbum.AllowAddColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowRatingsNull() {
                return this.IsNull(this.tableAlbum.AllowRatingsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowRatingsNull() {
                this[this.tableAlbum.AllowRatingsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsThumbnailSizeNull() {
                return this.IsNull(this.tableAlbum.ThumbnailSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetThumbnailSizeNull() {
                this[this.tableAlbum.ThumbnailSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewingSizeNull() {
                return this.IsNull(this.tableAlbum.ViewingSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewingSizeNull() {
                this[this.tableAlbum.ViewingSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowPhotoPropertiesNull() {
                return this.IsNull(this.tableAlbum.ShowPhotoPropertiesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowPhotoPropertiesNull() {
                this[this.tableAlbum.ShowPhotoPropertiesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidCoverPhotoNull() {
                return this.IsNull(this.tableAlbum.idCoverPhotoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidCoverPhotoNull() {
                this[this.tableAlbum.idCoverPhotoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumPhotoRow[] GetAlbumPhotoRows() {
                if ((this.Table.ChildRelations["AlbumAlbumPhoto"] == null)) {
                    return new AlbumPhotoRow[0];
                }
                else {
                    return ((AlbumPhotoRow[])(base.GetChildRows(this.Table.ChildRelations["AlbumAlbumPhoto"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class AlbumPhotoRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table, captured in the constructor as AlbumRow does.
            /// </summary>
            private AlbumPhotoDataTable tableAlbumPhoto;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AlbumPhotoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAlbumPhoto = ((AlbumPhotoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idAlbum {
                get {
                    try {
                        return ((int)(this[this.tableAlbumPhoto.idAlbumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idAlbum\' in table \'AlbumPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbumPhoto.idAlbumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPhoto {
                get {
                    try {
                        return ((int)(this[this.tableAlbumPhoto.idPhotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPhoto\' in table \'AlbumPhoto\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAlbumPhoto.idPhotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AlbumRow AlbumRow {
                get {
                    return ((AlbumRow)(this.GetParentRow(this.Table.ParentRelations["AlbumAlbumPhoto"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AlbumAlbumPhoto"]);
                }
            }
        }
    }
}
