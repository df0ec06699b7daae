/*
 * Holds product records in memory as four linked tables: products, plus price tiers, attributes
 * and category links that each point back to one product through an idProduct value. The outer set
 * builds its schema once in InitClass. It then keeps its typed table and relation fields in step
 * with the underlying Tables and Relations collections by re-running InitVars after
 * deserialization, cloning or a removal. Each nested table class defines its columns, a primary
 * key on its own id column, and typed add, find and remove helpers, and it hands out its own row
 * class through NewRowFromBuilder. The row classes read and write values through the owning
 * table's column fields, report DBNull reads as StrongTypingException, and follow the named
 * relations to reach parent or child rows.
 */
namespace Normero.Lab.Entity {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("ProductDataSet")]
    public class ProductDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed handle to the Product table. InitClass sets it on construction and InitVars
        /// re-binds it later, so it becomes null if a table named Product is removed from Tables.
        /// </summary>
        private ProductDataTable tableProduct;
        
        /// <summary>
        /// Typed handle to the ProductPriceTier table, bound the same way as tableProduct and null
        /// once that table is removed.
        /// </summary>
        private ProductPriceTierDataTable tableProductPriceTier;
        
        /// <summary>
        /// Typed handle to the ProductAttribute table; InitVars re-binds it by name after clone,
        /// deserialization or removal.
        /// </summary>
        private ProductAttributeDataTable tableProductAttribute;
        
        /// <summary>
        /// Typed handle to the ProductCategory table; InitVars re-binds it by name after clone,
        /// deserialization or removal.
        /// </summary>
        private ProductCategoryDataTable tableProductCategory;
        
        /// <summary>
        /// Link from Product.idProduct to ProductPriceTier.idProduct. The row helpers look the
        /// relation up by its name in the table's relation collections rather than reading this
        /// field.
        /// </summary>
        private global::System.Data.DataRelation relationProductProductPriceTier;
        
        /// <summary>
        /// Link from Product.idProduct to ProductAttribute.idProduct, re-bound by name in InitVars.
        /// </summary>
        private global::System.Data.DataRelation relationProductProductAttribute;
        
        /// <summary>
        /// Link from Product.idProduct to ProductCategory.idProduct, re-bound by name in InitVars.
        /// </summary>
        private global::System.Data.DataRelation relationProductProductCategory;
        
        /// <summary>
        /// Backing value for the SchemaSerializationMode override. It starts at IncludeSchema, and
        /// InitClass sets the same value, so a new set serializes its schema along with its data
        /// unless a caller changes the mode.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the whole schema between BeginInit and EndInit and only then subscribes
        /// SchemaChanged. Because of that order, the table and relation adds made during setup
        /// never reach the handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProductDataSet() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both collections, because removing a table and removing
            // a relation both call for the same re-binding of the typed fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Restores the set during deserialization. The base is called with false so it does not
        /// build the schema itself, which leaves this constructor to choose between the binary path
        /// and the schema-string path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ProductDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary case the tables come back through their own serialization
            // constructors, and each of those calls InitVars on itself. That is why only the
            // set-level fields are bound here, with the per-table re-bind turned off by passing
            // false.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                // Returns early: the binary path neither reads the XmlSchema entry nor calls
                // GetSerializationData, and it attaches its own SchemaChanged handler.
                return;
            }
            // Non-binary payloads carry the schema as a string under the XmlSchema key, and both
            // branches below parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first parsed into a scratch DataSet. This lets each
            // known table be re-created as its typed class before any columns arrive.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // A typed table is added only when the parsed schema has a table with that exact
                // name. The copy constructor takes table-level settings only, so the new typed
                // table starts with no columns.
                if ((ds.Tables["Product"] != null)) {
                    base.Tables.Add(new ProductDataTable(ds.Tables["Product"]));
                }
                // Same pattern for the price tier table; an absent name simply leaves that table
                // out of the set.
                if ((ds.Tables["ProductPriceTier"] != null)) {
                    base.Tables.Add(new ProductPriceTierDataTable(ds.Tables["ProductPriceTier"]));
                }
                // Same pattern for the attribute table.
                if ((ds.Tables["ProductAttribute"] != null)) {
                    base.Tables.Add(new ProductAttributeDataTable(ds.Tables["ProductAttribute"]));
                }
                // Same pattern for the category table.
                if ((ds.Tables["ProductCategory"] != null)) {
                    base.Tables.Add(new ProductCategoryDataTable(ds.Tables["ProductCategory"]));
                }
                // Set-level settings are copied from the scratch set before the merge, so the
                // merged schema lands under the same name, prefix, namespace, locale and case
                // rules.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied as well, so the restored set checks keys and
                // foreign keys exactly as the serialized one did.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add fills the empty typed tables with the scratch
                // set's columns, constraints and relations, matching tables by name.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars then points the table, column and relation fields at the objects the
                // merge created; until it runs, the typed properties and row accessors would read
                // null fields.
                this.InitVars();
            }
            else {
                // For any other mode the schema string is read directly into this set instead of
                // going through a scratch set.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema exists, because the values are read into
            // the tables and columns that were just set up.
            this.GetSerializationData(info, context);
            // Handlers are attached last so the adds made while restoring go unseen; only later
            // removals re-bind the fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up, so the value reflects the
        /// last InitVars. Browsable false hides it in property grids, while Content lets designer
        /// serialization write the table's contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductDataTable Product {
            get {
                return this.tableProduct;
            }
        }
        
        /// <summary>
        /// Cached price tier table, null after that table is removed from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductPriceTierDataTable ProductPriceTier {
            get {
                return this.tableProductPriceTier;
            }
        }
        
        /// <summary>
        /// Cached attribute table, null after that table is removed from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductAttributeDataTable ProductAttribute {
            get {
                return this.tableProductAttribute;
            }
        }
        
        /// <summary>
        /// Cached category table, null after that table is removed from the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductCategoryDataTable ProductCategory {
            get {
                return this.tableProductCategory;
            }
        }
        
        /// <summary>
        /// Keeps the mode in this class's own field. Clone copies it explicitly, and the
        /// serialization path asks the base which mode was used when the payload was written.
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
        /// Hides the base property only to mark it Hidden for designer serialization; it returns
        /// the very same collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: the same collection from the base, hidden from designer serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Override of the DataSet hook for building a derived set's schema. It repeats the
        /// constructor's BeginInit, InitClass and EndInit sequence but does not attach
        /// SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies the schema into a new ProductDataSet and makes its typed fields usable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // The cast holds because base.Clone creates an instance of this same type.
            ProductDataSet cln = ((ProductDataSet)(base.Clone()));
            // InitVars points the clone's typed table, column and relation fields at the objects
            // the clone actually holds, not at this set's objects.
            cln.InitVars();
            // The mode lives in this class's private field, so it is carried over here explicitly.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer code serialization from writing out the Tables
        /// collection, which InitClass rebuilds whenever the set is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false likewise keeps Relations out of designer code serialization, since
        /// InitClass recreates all three relations.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Full re-bind: resolves the set's fields and also asks every table that is present to
        /// re-bind its column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up each table and relation by its fixed name and stores it in the typed field; a
        /// missing name yields null rather than an exception. Passing false skips the per-table
        /// column re-bind, which the binary deserialization path relies on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The cast requires any table named Product to be a ProductDataTable; a plain
            // DataTable under that name makes this line throw InvalidCastException.
            this.tableProduct = ((ProductDataTable)(base.Tables["Product"]));
            if ((initTable == true)) {
                // The null check lets the set tolerate a removed table: the field stays null and
                // the other tables are still processed.
                if ((this.tableProduct != null)) {
                    this.tableProduct.InitVars();
                }
            }
            // Same lookup for the price tier table, followed by its column re-bind when initTable
            // is true.
            this.tableProductPriceTier = ((ProductPriceTierDataTable)(base.Tables["ProductPriceTier"]));
            if ((initTable == true)) {
                if ((this.tableProductPriceTier != null)) {
                    this.tableProductPriceTier.InitVars();
                }
            }
            // Same lookup for the attribute table.
            this.tableProductAttribute = ((ProductAttributeDataTable)(base.Tables["ProductAttribute"]));
            if ((initTable == true)) {
                if ((this.tableProductAttribute != null)) {
                    this.tableProductAttribute.InitVars();
                }
            }
            // Same lookup for the category table.
            this.tableProductCategory = ((ProductCategoryDataTable)(base.Tables["ProductCategory"]));
            if ((initTable == true)) {
                if ((this.tableProductCategory != null)) {
                    this.tableProductCategory.InitVars();
                }
            }
            // These names must match the ones given in InitClass; a relation that has been removed
            // leaves its field null.
            this.relationProductProductPriceTier = this.Relations["ProductProductPriceTier"];
            this.relationProductProductAttribute = this.Relations["ProductProductAttribute"];
            this.relationProductProductCategory = this.Relations["ProductProductCategory"];
        }
        
        /// <summary>
        /// Builds the schema in a fixed order: set properties, then the four tables, then a foreign
        /// key on each child table, then the matching relations. Tables must already be in the set
        /// before constraints or relations that span two tables can be added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "ProductDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/ProductDataSet.xsd";
            // With EnforceConstraints true, unique and foreign key checks run as rows are added or
            // changed instead of being deferred.
            this.EnforceConstraints = true;
            // Matches the field's initial value, so a freshly built set serializes with its schema
            // included.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is created with its own columns and primary key before it is added, so
            // the key columns exist when the foreign keys below refer to them.
            this.tableProduct = new ProductDataTable();
            base.Tables.Add(this.tableProduct);
            this.tableProductPriceTier = new ProductPriceTierDataTable();
            base.Tables.Add(this.tableProductPriceTier);
            this.tableProductAttribute = new ProductAttributeDataTable();
            base.Tables.Add(this.tableProductAttribute);
            this.tableProductCategory = new ProductCategoryDataTable();
            base.Tables.Add(this.tableProductCategory);
            global::System.Data.ForeignKeyConstraint fkc;
            // Foreign key from Product.idProduct to ProductPriceTier.idProduct. It is added to the
            // child table, and its rules are set afterwards on the same constraint object.
            fkc = new global::System.Data.ForeignKeyConstraint("ProductProductPriceTier", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductPriceTier.idProductColumn});
            this.tableProductPriceTier.Constraints.Add(fkc);
            // With AcceptRejectRule None, calling AcceptChanges or RejectChanges on a product row
            // does not pass those calls on to its tier rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade delete: deleting a product row also deletes its tier rows, so a product with
            // three tiers leaves none behind.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Cascade update: changing a product's idProduct from 7 to 8 rewrites idProduct to 8
            // in each of its tier rows.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Same key and rules for attributes: deleting or re-keying a product carries over to
            // its attribute rows.
            fkc = new global::System.Data.ForeignKeyConstraint("ProductProductAttribute", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductAttribute.idProductColumn});
            this.tableProductAttribute.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Same key and rules for category links: deleting or re-keying a product carries over
            // to its category rows.
            fkc = new global::System.Data.ForeignKeyConstraint("ProductProductCategory", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductCategory.idProductColumn});
            this.tableProductCategory.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Relation over the same columns, created with createConstraints false so that adding
            // it does not put a second constraint beside the one above. GetChildRows and
            // GetParentRow navigate through it.
            this.relationProductProductPriceTier = new global::System.Data.DataRelation("ProductProductPriceTier", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductPriceTier.idProductColumn}, false);
            // It is added under the same name as the constraint; the row helpers find it by that
            // name.
            this.Relations.Add(this.relationProductProductPriceTier);
            // Relation from products to attributes, also created without an extra constraint.
            this.relationProductProductAttribute = new global::System.Data.DataRelation("ProductProductAttribute", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductAttribute.idProductColumn}, false);
            this.Relations.Add(this.relationProductProductAttribute);
            // Relation from products to category links, also created without an extra constraint.
            this.relationProductProductCategory = new global::System.Data.DataRelation("ProductProductCategory", new global::System.Data.DataColumn[] {
                        this.tableProduct.idProductColumn}, new global::System.Data.DataColumn[] {
                        this.tableProductCategory.idProductColumn}, false);
            this.Relations.Add(this.relationProductProductCategory);
        }
        
        /// <summary>
        /// Only removals matter. After a table or relation is removed, InitVars runs again so any
        /// field that pointed at it becomes null instead of holding a detached object; adds do not
        /// trigger a re-bind.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Typed Product table with thirteen columns keyed by idProduct, plus helpers that create,
        /// find and remove ProductRow objects. Implementing IEnumerable over Rows lets callers loop
        /// over the rows directly.
        /// </summary>
        [global::System.Serializable()]
        public class ProductDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// The column fields are set by InitClass when the table is built and re-bound by
            /// InitVars after clone or deserialization; ProductRow reads and writes every value
            /// through them.
            /// </summary>
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnPrice;
            
            private global::System.Data.DataColumn columnProductType;
            
            private global::System.Data.DataColumn columnidTemplate;
            
            private global::System.Data.DataColumn columnWeight;
            
            private global::System.Data.DataColumn columnWidth;
            
            private global::System.Data.DataColumn columnHeight;
            
            private global::System.Data.DataColumn columnRecommendedDpi;
            
            private global::System.Data.DataColumn columnExpressOrder;
            
            private global::System.Data.DataColumn columnExpressOrderDefaultQuantity;
            
            private global::System.Data.DataColumn columnidPhoto;
            
            /// <summary>
            /// TableName is set before InitClass, so the table already carries the name the set's
            /// lookups use. BeginInit and EndInit wrap the column and constraint setup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductDataTable() {
                this.TableName = "Product";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// The set's serialization constructor uses this to copy table-level settings from a
            /// schema table; it adds no columns, which the later Merge supplies. The source must
            /// belong to a DataSet, since its DataSet properties are read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when it differs from the source set's value;
                // otherwise the table keeps inheriting it from whichever set owns it.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name string, so en-US against en-US leaves
                // Locale inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Namespace is copied only when the source table overrides the set's namespace.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied, whether or not they differ from
                // the set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization path: the base restores the columns and rows, and InitVars then
            /// binds the column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Exposed so the set can build the key constraint and the three relations on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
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
            
            /// <summary>
            /// Decimal column; ProductRow.Price casts the stored value back to decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductTypeColumn {
                get {
                    return this.columnProductType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idTemplateColumn {
                get {
                    return this.columnidTemplate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }
            
            /// <summary>
            /// Width and Height are float columns, while Weight is a double column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecommendedDpiColumn {
                get {
                    return this.columnRecommendedDpi;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpressOrderColumn {
                get {
                    return this.columnExpressOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpressOrderDefaultQuantityColumn {
                get {
                    return this.columnExpressOrderDefaultQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idPhotoColumn {
                get {
                    return this.columnidPhoto;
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
            /// Position-based in Rows order; an index outside 0 to Count minus 1 throws from the
            /// Rows indexer. The cast holds because NewRowFromBuilder makes every row of this table
            /// a ProductRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow this[int index] {
                get {
                    return ((ProductRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds an existing row, normally one from NewProductRow; a row that already belongs to
            /// a table makes Rows.Add throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductRow(ProductRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Values go into ItemArray in InitClass column order, so the argument order must match
            /// the column order: idProduct 5 goes to column 0 and idPhoto to column 12.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow AddProductRow(int idProduct, string Name, string Description, decimal Price, int ProductType, int idTemplate, double Weight, float Width, float Height, int RecommendedDpi, bool ExpressOrder, int ExpressOrderDefaultQuantity, int idPhoto) {
                ProductRow rowProductRow = ((ProductRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idProduct,
                        Name,
                        Description,
                        Price,
                        ProductType,
                        idTemplate,
                        Weight,
                        Width,
                        Height,
                        RecommendedDpi,
                        ExpressOrder,
                        ExpressOrderDefaultQuantity,
                        idPhoto};
                // Setting ItemArray converts each value to its column's type while the row is
                // still detached.
                rowProductRow.ItemArray = columnValuesArray;
                // Rows.Add runs the primary key check, so adding a second row with idProduct 5
                // throws ConstraintException.
                this.Rows.Add(rowProductRow);
                return rowProductRow;
            }
            
            /// <summary>
            /// Uses the primary key set by ProductKey1: FindByidProduct(5) returns that row, or
            /// null when no row holds 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow FindByidProduct(int idProduct) {
                return ((ProductRow)(this.Rows.Find(new object[] {
                            idProduct})));
            }
            
            /// <summary>
            /// Yields the untyped Rows enumerator; each item can still be cast to ProductRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// After the base copies the schema, InitVars binds the clone's column fields to the
            /// clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProductDataTable cln = ((ProductDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes base operations that construct a fresh table, such as Clone, produce a
            /// ProductDataTable instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductDataTable();
            }
            
            /// <summary>
            /// Re-binds each column field by name; a column missing from Columns leaves its field
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidProduct = base.Columns["idProduct"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnPrice = base.Columns["Price"];
                this.columnProductType = base.Columns["ProductType"];
                this.columnidTemplate = base.Columns["idTemplate"];
                this.columnWeight = base.Columns["Weight"];
                this.columnWidth = base.Columns["Width"];
                this.columnHeight = base.Columns["Height"];
                this.columnRecommendedDpi = base.Columns["RecommendedDpi"];
                this.columnExpressOrder = base.Columns["ExpressOrder"];
                this.columnExpressOrderDefaultQuantity = base.Columns["ExpressOrderDefaultQuantity"];
                this.columnidPhoto = base.Columns["idPhoto"];
            }
            
            /// <summary>
            /// The order in which columns are added fixes their positions, which AddProductRow's
            /// value array and the child helpers' use of column 0 depend on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is built with no expression and mapped as an XML element.
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnProductType = new global::System.Data.DataColumn("ProductType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductType);
                this.columnidTemplate = new global::System.Data.DataColumn("idTemplate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTemplate);
                this.columnWeight = new global::System.Data.DataColumn("Weight", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(float), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnRecommendedDpi = new global::System.Data.DataColumn("RecommendedDpi", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecommendedDpi);
                this.columnExpressOrder = new global::System.Data.DataColumn("ExpressOrder", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpressOrder);
                this.columnExpressOrderDefaultQuantity = new global::System.Data.DataColumn("ExpressOrderDefaultQuantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpressOrderDefaultQuantity);
                this.columnidPhoto = new global::System.Data.DataColumn("idPhoto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidPhoto);
                // A unique constraint with isPrimaryKey true makes idProduct the table's primary
                // key, which Rows.Find in FindByidProduct depends on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProductKey1", new global::System.Data.DataColumn[] {
                                this.columnidProduct}, true));
                // idProduct must hold a value before a row is added; every other column keeps the
                // default and accepts DBNull.
                this.columnidProduct.AllowDBNull = false;
                // Unique mirrors the constraint above on the column itself.
                this.columnidProduct.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's columns; it joins the table only when
            /// passed to AddProductRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow NewProductRow() {
                return ((ProductRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base whenever a row is created, so every row in this table is a
            /// ProductRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductRow(builder);
            }
            
            /// <summary>
            /// Tells the base which row class this table uses, so typed row arrays, such as the
            /// ones GetChildRows returns, can be created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductRow);
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts that change at once, so it leaves the table
            /// straight away; the cascade delete rules remove its child rows in the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductRow(ProductRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed price tier table: each row ties a Minimum and a Price to one product through
        /// idProduct and is keyed by idProductPriceTier.
        /// </summary>
        [global::System.Serializable()]
        public class ProductPriceTierDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are bound by InitClass or InitVars and read by ProductPriceTierRow.
            /// </summary>
            private global::System.Data.DataColumn columnidProductPriceTier;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnMinimum;
            
            private global::System.Data.DataColumn columnPrice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierDataTable() {
                this.TableName = "ProductPriceTier";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings only; inherited values stay inherited, and the columns
            /// arrive through the set's Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductPriceTierDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the columns and rows, and InitVars binds the column fields to
            /// them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductPriceTierDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductPriceTierColumn {
                get {
                    return this.columnidProductPriceTier;
                }
            }
            
            /// <summary>
            /// idProduct is the child side of the ProductProductPriceTier foreign key and relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinimumColumn {
                get {
                    return this.columnMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access in Rows order; the cast holds because NewRowFromBuilder
            /// creates ProductPriceTierRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierRow this[int index] {
                get {
                    return ((ProductPriceTierRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductPriceTierRow(ProductPriceTierRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Takes the parent product row and stores its column 0, which InitClass makes
            /// idProduct; a null parent throws NullReferenceException before anything is added. A
            /// parent with idProduct 7, Minimum 10 and Price 4.50 gives the tier row (id, 7, 10,
            /// 4.50).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierRow AddProductPriceTierRow(int idProductPriceTier, ProductRow parentProductRowByProductProductPriceTier, int Minimum, decimal Price) {
                ProductPriceTierRow rowProductPriceTierRow = ((ProductPriceTierRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idProductPriceTier,
                        parentProductRowByProductProductPriceTier[0],
                        Minimum,
                        Price};
                rowProductPriceTierRow.ItemArray = columnValuesArray;
                // With constraints enforced, an idProduct that is not in the Product table, or a
                // duplicate idProductPriceTier, makes Rows.Add throw.
                this.Rows.Add(rowProductPriceTierRow);
                return rowProductPriceTierRow;
            }
            
            /// <summary>
            /// Primary key lookup on idProductPriceTier; returns null when no row has the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierRow FindByidProductPriceTier(int idProductPriceTier) {
                return ((ProductPriceTierRow)(this.Rows.Find(new object[] {
                            idProductPriceTier})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Re-binds the clone's column fields after the base copies the schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProductPriceTierDataTable cln = ((ProductPriceTierDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Ensures that fresh tables created by base operations are of this typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductPriceTierDataTable();
            }
            
            /// <summary>
            /// Re-binds the four column fields by name; a missing column leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidProductPriceTier = base.Columns["idProductPriceTier"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnMinimum = base.Columns["Minimum"];
                this.columnPrice = base.Columns["Price"];
            }
            
            /// <summary>
            /// Column order here fixes the ItemArray positions that AddProductPriceTierRow fills.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidProductPriceTier = new global::System.Data.DataColumn("idProductPriceTier", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProductPriceTier);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnMinimum = new global::System.Data.DataColumn("Minimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimum);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                // The primary key on idProductPriceTier is what FindByidProductPriceTier searches
                // through.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProductPriceTierKey1", new global::System.Data.DataColumn[] {
                                this.columnidProductPriceTier}, true));
                // Only the key column rejects DBNull; idProduct may be DBNull, in which case the
                // row has no parent product.
                this.columnidProductPriceTier.AllowDBNull = false;
                this.columnidProductPriceTier.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierRow NewProductPriceTierRow() {
                return ((ProductPriceTierRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row created in this table a ProductPriceTierRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductPriceTierRow(builder);
            }
            
            /// <summary>
            /// Lets GetChildRows on a product build a ProductPriceTierRow array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductPriceTierRow);
            }
            
            /// <summary>
            /// Deletes the row and accepts the change at once, so it leaves the table immediately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductPriceTierRow(ProductPriceTierRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed attribute table: each row holds an integer AttributeValue for one product and is
        /// keyed by idProductAttribute.
        /// </summary>
        [global::System.Serializable()]
        public class ProductAttributeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are read by ProductAttributeRow and re-bound by InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnidProductAttribute;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnAttributeValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductAttributeDataTable() {
                this.TableName = "ProductAttribute";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from a schema table; the columns arrive later through
            /// the set's Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductAttributeDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the columns and rows, and InitVars binds the column fields to
            /// them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductAttributeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductAttributeColumn {
                get {
                    return this.columnidProductAttribute;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttributeValueColumn {
                get {
                    return this.columnAttributeValue;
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
            public ProductAttributeRow this[int index] {
                get {
                    return ((ProductAttributeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductAttributeRow(ProductAttributeRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Stores the parent's column 0, its idProduct, in the new row. A null parent throws
            /// NullReferenceException, and an unknown product fails the foreign key check when
            /// constraints are enforced; for example parent 7 with AttributeValue 3 gives the row
            /// (id, 7, 3).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductAttributeRow AddProductAttributeRow(int idProductAttribute, ProductRow parentProductRowByProductProductAttribute, int AttributeValue) {
                ProductAttributeRow rowProductAttributeRow = ((ProductAttributeRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idProductAttribute,
                        parentProductRowByProductProductAttribute[0],
                        AttributeValue};
                rowProductAttributeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductAttributeRow);
                return rowProductAttributeRow;
            }
            
            /// <summary>
            /// Primary key lookup on idProductAttribute; returns null when the value is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductAttributeRow FindByidProductAttribute(int idProductAttribute) {
                return ((ProductAttributeRow)(this.Rows.Find(new object[] {
                            idProductAttribute})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Re-binds the clone's column fields after the base copies the schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProductAttributeDataTable cln = ((ProductAttributeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductAttributeDataTable();
            }
            
            /// <summary>
            /// Re-binds the three column fields by name; a missing column leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidProductAttribute = base.Columns["idProductAttribute"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnAttributeValue = base.Columns["AttributeValue"];
            }
            
            /// <summary>
            /// Column order here fixes the positions that AddProductAttributeRow fills.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidProductAttribute = new global::System.Data.DataColumn("idProductAttribute", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProductAttribute);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnAttributeValue = new global::System.Data.DataColumn("AttributeValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttributeValue);
                // The primary key on idProductAttribute is what FindByidProductAttribute searches
                // through.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProductAttributeKey1", new global::System.Data.DataColumn[] {
                                this.columnidProductAttribute}, true));
                this.columnidProductAttribute.AllowDBNull = false;
                this.columnidProductAttribute.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductAttributeRow NewProductAttributeRow() {
                return ((ProductAttributeRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row created in this table a ProductAttributeRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductAttributeRow(builder);
            }
            
            /// <summary>
            /// Lets GetChildRows on a product build a ProductAttributeRow array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductAttributeRow);
            }
            
            /// <summary>
            /// Deletes the row and accepts the change at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductAttributeRow(ProductAttributeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Typed category link table: each row pairs one product with an idCategory value and is
        /// keyed by idProductCategory.
        /// </summary>
        [global::System.Serializable()]
        public class ProductCategoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are read by ProductCategoryRow and re-bound by InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnidProductCategory;
            
            private global::System.Data.DataColumn columnidProduct;
            
            private global::System.Data.DataColumn columnidCategory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryDataTable() {
                this.TableName = "ProductCategory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from a schema table; the columns arrive later through
            /// the set's Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductCategoryDataTable(global::System.Data.DataTable table) {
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
            /// The base restores the columns and rows, and InitVars binds the column fields to
            /// them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductCategoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductCategoryColumn {
                get {
                    return this.columnidProductCategory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idProductColumn {
                get {
                    return this.columnidProduct;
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
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryRow this[int index] {
                get {
                    return ((ProductCategoryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductCategoryRow(ProductCategoryRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Stores the parent's column 0, its idProduct, next to idCategory. A null parent
            /// throws NullReferenceException; for example parent 7 and idCategory 2 give the row
            /// (id, 7, 2).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryRow AddProductCategoryRow(int idProductCategory, ProductRow parentProductRowByProductProductCategory, int idCategory) {
                ProductCategoryRow rowProductCategoryRow = ((ProductCategoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idProductCategory,
                        parentProductRowByProductProductCategory[0],
                        idCategory};
                rowProductCategoryRow.ItemArray = columnValuesArray;
                // With constraints enforced, a duplicate idProductCategory or an idProduct missing
                // from Product makes Rows.Add throw.
                this.Rows.Add(rowProductCategoryRow);
                return rowProductCategoryRow;
            }
            
            /// <summary>
            /// Primary key lookup on idProductCategory; returns null when the value is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryRow FindByidProductCategory(int idProductCategory) {
                return ((ProductCategoryRow)(this.Rows.Find(new object[] {
                            idProductCategory})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Re-binds the clone's column fields after the base copies the schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProductCategoryDataTable cln = ((ProductCategoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductCategoryDataTable();
            }
            
            /// <summary>
            /// Re-binds the three column fields by name; a missing column leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidProductCategory = base.Columns["idProductCategory"];
                this.columnidProduct = base.Columns["idProduct"];
                this.columnidCategory = base.Columns["idCategory"];
            }
            
            /// <summary>
            /// Column order here fixes the positions that AddProductCategoryRow fills.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidProductCategory = new global::System.Data.DataColumn("idProductCategory", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProductCategory);
                this.columnidProduct = new global::System.Data.DataColumn("idProduct", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProduct);
                this.columnidCategory = new global::System.Data.DataColumn("idCategory", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCategory);
                // Only idProductCategory is unique, so the same product and category pair can
                // appear in several rows.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProductCategoryKey1", new global::System.Data.DataColumn[] {
                                this.columnidProductCategory}, true));
                this.columnidProductCategory.AllowDBNull = false;
                this.columnidProductCategory.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryRow NewProductCategoryRow() {
                return ((ProductCategoryRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row created in this table a ProductCategoryRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductCategoryRow(builder);
            }
            
            /// <summary>
            /// Lets GetChildRows on a product build a ProductCategoryRow array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductCategoryRow);
            }
            
            /// <summary>
            /// Deletes the row and accepts the change at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProductCategoryRow(ProductCategoryRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ProductRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table taken once in the constructor, so each property reads a column field
            /// instead of looking a column up by name.
            /// </summary>
            private ProductDataTable tableProduct;
            
            /// <summary>
            /// Rows are built through the table's NewRowFromBuilder; the builder ties this row to
            /// that table, which must be a ProductDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProduct = ((ProductDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads are not wrapped: the column rejects DBNull once the row is in the table, but a
            /// fresh row from NewProductRow still holds DBNull here, and reading it throws
            /// InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    return ((int)(this[this.tableProduct.idProductColumn]));
                }
                // On a row in the table, a duplicate value throws ConstraintException, and a new
                // value cascades to the child rows of all three relations.
                set {
                    this[this.tableProduct.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                // Casting DBNull to string throws InvalidCastException, which is rethrown as
                // StrongTypingException with the original as its inner exception.
                get {
                    try {
                        return ((string)(this[this.tableProduct.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                // Same wrapping as Name; call IsDescriptionNull first to avoid the exception on
                // rows without a description.
                get {
                    try {
                        return ((string)(this[this.tableProduct.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price {
                // Decimal read; a row whose Price holds DBNull throws StrongTypingException.
                get {
                    try {
                        return ((decimal)(this[this.tableProduct.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.PriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductType {
                // Integer read that throws StrongTypingException when ProductType holds DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProduct.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductType\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.ProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idTemplate {
                // Throws StrongTypingException on DBNull; IsidTemplateNull lets callers check
                // first.
                get {
                    try {
                        return ((int)(this[this.tableProduct.idTemplateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idTemplate\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.idTemplateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Weight {
                // Weight is stored as double, so the cast expects a double and not a float.
                get {
                    try {
                        return ((double)(this[this.tableProduct.WeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Weight\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.WeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Width {
                // Width is stored as float; DBNull surfaces as StrongTypingException.
                get {
                    try {
                        return ((float)(this[this.tableProduct.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Width\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Height {
                // Height is stored as float; DBNull surfaces as StrongTypingException.
                get {
                    try {
                        return ((float)(this[this.tableProduct.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecommendedDpi {
                // Integer read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProduct.RecommendedDpiColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecommendedDpi\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.RecommendedDpiColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ExpressOrder {
                // Boolean read: a row whose ExpressOrder holds DBNull throws rather than returning
                // false.
                get {
                    try {
                        return ((bool)(this[this.tableProduct.ExpressOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExpressOrder\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.ExpressOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExpressOrderDefaultQuantity {
                // Integer read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProduct.ExpressOrderDefaultQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExpressOrderDefaultQuantity\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.ExpressOrderDefaultQuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idPhoto {
                // Integer read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProduct.idPhotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idPhoto\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.idPhotoColumn] = value;
                }
            }
            
            /// <summary>
            /// Lets callers test for DBNull before reading Description, whose getter throws on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableProduct.DescriptionColumn);
            }
            
            /// <summary>
            /// Stores DBNull explicitly, which the nullable Description column accepts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableProduct.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets callers test for DBNull before reading idTemplate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidTemplateNull() {
                return this.IsNull(this.tableProduct.idTemplateColumn);
            }
            
            /// <summary>
            /// Stores DBNull in idTemplate, which is nullable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidTemplateNull() {
                this[this.tableProduct.idTemplateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns an empty array when the relation is not among this table's child relations;
            /// otherwise it returns the tier rows whose idProduct equals this row's, so idProduct 7
            /// with two tier rows holding 7 gets both.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductPriceTierRow[] GetProductPriceTierRows() {
                if ((this.Table.ChildRelations["ProductProductPriceTier"] == null)) {
                    return new ProductPriceTierRow[0];
                }
                else {
                    // The cast holds because the child table's GetRowType makes GetChildRows build
                    // a ProductPriceTierRow array.
                    return ((ProductPriceTierRow[])(base.GetChildRows(this.Table.ChildRelations["ProductProductPriceTier"])));
                }
            }
            
            /// <summary>
            /// Empty array when the relation is absent; otherwise the attribute rows pointing at
            /// this product.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductAttributeRow[] GetProductAttributeRows() {
                if ((this.Table.ChildRelations["ProductProductAttribute"] == null)) {
                    return new ProductAttributeRow[0];
                }
                else {
                    return ((ProductAttributeRow[])(base.GetChildRows(this.Table.ChildRelations["ProductProductAttribute"])));
                }
            }
            
            /// <summary>
            /// Empty array when the relation is absent; otherwise the category link rows pointing
            /// at this product.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductCategoryRow[] GetProductCategoryRows() {
                if ((this.Table.ChildRelations["ProductProductCategory"] == null)) {
                    return new ProductCategoryRow[0];
                }
                else {
                    return ((ProductCategoryRow[])(base.GetChildRows(this.Table.ChildRelations["ProductProductCategory"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ProductPriceTierRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table taken once so each property can reach the column fields directly.
            /// </summary>
            private ProductPriceTierDataTable tableProductPriceTier;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductPriceTierRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProductPriceTier = ((ProductPriceTierDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key read without wrapping; DBNull in a fresh row throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProductPriceTier {
                get {
                    return ((int)(this[this.tableProductPriceTier.idProductPriceTierColumn]));
                }
                set {
                    this[this.tableProductPriceTier.idProductPriceTierColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull here means the tier has no parent product; the read then throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        return ((int)(this[this.tableProductPriceTier.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'ProductPriceTier\' is DBNull.", e);
                    }
                }
                // With constraints enforced, on a row in the table, a value with no matching
                // product throws.
                set {
                    this[this.tableProductPriceTier.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Minimum {
                // Integer read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProductPriceTier.MinimumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Minimum\' in table \'ProductPriceTier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductPriceTier.MinimumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price {
                // Decimal read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((decimal)(this[this.tableProductPriceTier.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'ProductPriceTier\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductPriceTier.PriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the relation by name to the product whose idProduct matches this row's, and
            /// returns null when none matches. The setter links the row to the given product
            /// through the same relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["ProductProductPriceTier"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProductProductPriceTier"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ProductAttributeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table taken once so each property can reach the column fields directly.
            /// </summary>
            private ProductAttributeDataTable tableProductAttribute;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductAttributeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProductAttribute = ((ProductAttributeDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key read without wrapping; DBNull in a fresh row throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProductAttribute {
                get {
                    return ((int)(this[this.tableProductAttribute.idProductAttributeColumn]));
                }
                set {
                    this[this.tableProductAttribute.idProductAttributeColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull here means the attribute has no parent product, and the read throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        return ((int)(this[this.tableProductAttribute.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'ProductAttribute\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductAttribute.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AttributeValue {
                // Integer read that throws StrongTypingException on DBNull.
                get {
                    try {
                        return ((int)(this[this.tableProductAttribute.AttributeValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AttributeValue\' in table \'ProductAttribute\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductAttribute.AttributeValueColumn] = value;
                }
            }
            
            /// <summary>
            /// Resolves the parent product through the ProductProductAttribute relation, returning
            /// null when no product matches; the setter links the row to the given product.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["ProductProductAttribute"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProductProductAttribute"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class ProductCategoryRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table taken once so each property can reach the column fields directly.
            /// </summary>
            private ProductCategoryDataTable tableProductCategory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductCategoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProductCategory = ((ProductCategoryDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key read without wrapping; DBNull in a fresh row throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProductCategory {
                get {
                    return ((int)(this[this.tableProductCategory.idProductCategoryColumn]));
                }
                set {
                    this[this.tableProductCategory.idProductCategoryColumn] = value;
                }
            }
            
            /// <summary>
            /// DBNull here means the link has no parent product, and the read throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idProduct {
                get {
                    try {
                        return ((int)(this[this.tableProductCategory.idProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idProduct\' in table \'ProductCategory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductCategory.idProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCategory {
                // Integer read that throws StrongTypingException on DBNull; no relation is
                // declared on this column.
                get {
                    try {
                        return ((int)(this[this.tableProductCategory.idCategoryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idCategory\' in table \'ProductCategory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductCategory.idCategoryColumn] = value;
                }
            }
            
            /// <summary>
            /// Resolves the parent product through the ProductProductCategory relation, returning
            /// null when no product matches; the setter links the row to the given product.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["ProductProductCategory"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProductProductCategory"]);
                }
            }
        }
    }
}
