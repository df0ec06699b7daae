namespace Normero.Lab.Entity {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml;
    using System.Collections;

    
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("EmailMessageDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class EmailMessageDataSet : DataSet {
        
        #region Declarations
        
        private EmailMessageDataTable tableEmailMessage;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;
        #endregion
    
        #region Class Constructors
        
        [DebuggerNonUserCode()]
        public EmailMessageDataSet() {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [DebuggerNonUserCode()]
        protected EmailMessageDataSet(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["EmailMessage"] != null)) {
                    base.Tables.Add(new EmailMessageDataTable(ds.Tables["EmailMessage"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        #endregion
        
        #region Properties
        
        [DebuggerNonUserCode()]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EmailMessageDataTable EmailMessage {
            get {
                return this.tableEmailMessage;
            }
        }
        
        [Browsable(true)]
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [DebuggerNonUserCode()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        #endregion

        #region methods
        [DebuggerNonUserCode()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [DebuggerNonUserCode()]
        public override DataSet Clone() {
            EmailMessageDataSet cln = ((EmailMessageDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["EmailMessage"] != null)) {
                    base.Tables.Add(new EmailMessageDataTable(ds.Tables["EmailMessage"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [DebuggerNonUserCode()]
        protected override XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        [DebuggerNonUserCode()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [DebuggerNonUserCode()]
        internal void InitVars(bool initTable) {
            this.tableEmailMessage = ((EmailMessageDataTable)(base.Tables["EmailMessage"]));
            if ((initTable == true)) {
                if ((this.tableEmailMessage != null)) {
                    this.tableEmailMessage.InitVars();
                }
            }
        }
        
        [DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "EmailMessageDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.normero.com/EmailMessageDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableEmailMessage = new EmailMessageDataTable();
            base.Tables.Add(this.tableEmailMessage);
        }
        
        [DebuggerNonUserCode()]
        private bool ShouldSerializeEmailMessage() {
            return false;
        }
        
        [DebuggerNonUserCode()]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        #endregion
        
        #region Serialization
        [DebuggerNonUserCode()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            EmailMessageDataSet ds = new EmailMessageDataSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        #endregion
        
        #region Delegates

        public delegate void EmailMessageRowChangeEventHandler(object sender, EmailMessageRowChangeEvent e);
        #endregion
        
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmailMessageDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnidMessage;
            
            private DataColumn columnidDealer;
            
            private DataColumn columnidBrand;

            private DataColumn columnName;
            
            private DataColumn columnDescription;
            
            private DataColumn columnEvent;
            
            private DataColumn columnFromEmail;
            
            private DataColumn columnToEmail;
            
            private DataColumn columnCCEmail;
            
            private DataColumn columnBCCEmail;
            
            private DataColumn columnSubject;
            
            private DataColumn columnBody;
            
            private DataColumn columnFormat;
            
            private DataColumn columnActive;
            
            private DataColumn columnDeleted;
            
            private DataColumn columnScheduled;

            [DebuggerNonUserCode()]
            public EmailMessageDataTable() {
                this.TableName = "EmailMessage";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal EmailMessageDataTable(DataTable table) {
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

            [DebuggerNonUserCode()]
            protected EmailMessageDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            public DataColumn idMessageColumn {
                get {
                    return this.columnidMessage;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn idDealerColumn {
                get {
                    return this.columnidDealer;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn idBrandColumn {
                get {
                    return this.columnidBrand;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EventColumn {
                get {
                    return this.columnEvent;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FromEmailColumn {
                get {
                    return this.columnFromEmail;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ToEmailColumn {
                get {
                    return this.columnToEmail;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CCEmailColumn {
                get {
                    return this.columnCCEmail;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn BCCEmailColumn {
                get {
                    return this.columnBCCEmail;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SubjectColumn {
                get {
                    return this.columnSubject;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn BodyColumn {
                get {
                    return this.columnBody;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FormatColumn {
                get {
                    return this.columnFormat;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ActiveColumn {
                get {
                    return this.columnActive;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ScheduledColumn {
                get {
                    return this.columnScheduled;
                }
            }
            
            [Browsable(false)]
            [DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public EmailMessageRow this[int index] {
                get {
                    return ((EmailMessageRow)(this.Rows[index]));
                }
            }
            
            public event EmailMessageRowChangeEventHandler EmailMessageRowChanging;
            
            public event EmailMessageRowChangeEventHandler EmailMessageRowChanged;
            
            public event EmailMessageRowChangeEventHandler EmailMessageRowDeleting;
            
            public event EmailMessageRowChangeEventHandler EmailMessageRowDeleted;

            [DebuggerNonUserCode()]
            public void AddEmailMessageRow(EmailMessageRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public EmailMessageRow AddEmailMessageRow(int idDealer, int idBrand, string Name, string Description, int Event, string FromEmail, string ToEmail, string CCEmail, string BCCEmail, string Subject, string Body, int Format, bool Active, bool Deleted, System.DateTime Scheduled) {
                EmailMessageRow rowEmailMessageRow = ((EmailMessageRow)(this.NewRow()));
                rowEmailMessageRow.ItemArray = new object[] {
                        null,
                        idDealer,
                        idBrand,
                        Name,
                        Description,
                        Event,
                        FromEmail,
                        ToEmail,
                        CCEmail,
                        BCCEmail,
                        Subject,
                        Body,
                        Format,
                        Active,
                        Deleted,
                        Scheduled};
                this.Rows.Add(rowEmailMessageRow);
                return rowEmailMessageRow;
            }
            
            [DebuggerNonUserCode()]
            public EmailMessageRow FindByidMessage(int idMessage) {
                return ((EmailMessageRow)(this.Rows.Find(new object[] {
                            idMessage})));
            }

            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                EmailMessageDataTable cln = ((EmailMessageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new EmailMessageDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnidMessage = base.Columns["idMessage"];
                this.columnidDealer = base.Columns["idDealer"];
                this.columnidBrand = base.Columns["idBrand"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnEvent = base.Columns["Event"];
                this.columnFromEmail = base.Columns["FromEmail"];
                this.columnToEmail = base.Columns["ToEmail"];
                this.columnCCEmail = base.Columns["CCEmail"];
                this.columnBCCEmail = base.Columns["BCCEmail"];
                this.columnSubject = base.Columns["Subject"];
                this.columnBody = base.Columns["Body"];
                this.columnFormat = base.Columns["Format"];
                this.columnActive = base.Columns["Active"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnScheduled = base.Columns["Scheduled"];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnidMessage = new DataColumn("idMessage", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidMessage);
                this.columnidDealer = new DataColumn("idDealer", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidDealer);
                this.columnidBrand = new DataColumn("idBrand", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidBrand);
                this.columnName = new DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnEvent = new DataColumn("Event", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEvent);
                this.columnFromEmail = new DataColumn("FromEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromEmail);
                this.columnToEmail = new DataColumn("ToEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnToEmail);
                this.columnCCEmail = new DataColumn("CCEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCEmail);
                this.columnBCCEmail = new DataColumn("BCCEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBCCEmail);
                this.columnSubject = new DataColumn("Subject", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubject);
                this.columnBody = new DataColumn("Body", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBody);
                this.columnFormat = new DataColumn("Format", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormat);
                this.columnActive = new DataColumn("Active", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnDeleted = new DataColumn("Deleted", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnScheduled = new DataColumn("Scheduled", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnScheduled);
                this.Constraints.Add(new UniqueConstraint("EmailMessageDataSetKey1", new DataColumn[] { this.columnidMessage }, true));
                this.columnidMessage.AutoIncrement = true;
                this.columnidMessage.AllowDBNull = false;
                this.columnidMessage.ReadOnly = true;
                this.columnidMessage.Unique = true;
                this.columnidDealer.AllowDBNull = false;
                this.columnidBrand.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnEvent.AllowDBNull = false;
                this.columnCCEmail.AllowDBNull = false;
                this.columnBCCEmail.AllowDBNull = false;
                this.columnSubject.AllowDBNull = false;
                this.columnBody.AllowDBNull = false;
                this.columnFormat.AllowDBNull = false;
                this.columnActive.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }
            
            [DebuggerNonUserCode()]
            public EmailMessageRow NewEmailMessageRow() {
                return ((EmailMessageRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EmailMessageRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(EmailMessageRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EmailMessageRowChanged != null)) {
                    this.EmailMessageRowChanged(this, new EmailMessageRowChangeEvent(((EmailMessageRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EmailMessageRowChanging != null)) {
                    this.EmailMessageRowChanging(this, new EmailMessageRowChangeEvent(((EmailMessageRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EmailMessageRowDeleted != null)) {
                    this.EmailMessageRowDeleted(this, new EmailMessageRowChangeEvent(((EmailMessageRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EmailMessageRowDeleting != null)) {
                    this.EmailMessageRowDeleting(this, new EmailMessageRowChangeEvent(((EmailMessageRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveEmailMessageRow(EmailMessageRow row) {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                EmailMessageDataSet ds = new EmailMessageDataSet();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "EmailMessageDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmailMessageRow : DataRow {
            
            private EmailMessageDataTable tableEmailMessage;

            [DebuggerNonUserCode()]
            internal EmailMessageRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmailMessage = ((EmailMessageDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public int idMessage {
                get {
                    return ((int)(this[this.tableEmailMessage.idMessageColumn]));
                }
                set {
                    this[this.tableEmailMessage.idMessageColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int idDealer {
                get {
                    return ((int)(this[this.tableEmailMessage.idDealerColumn]));
                }
                set {
                    this[this.tableEmailMessage.idDealerColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int idBrand {
                get {
                    return ((int)(this[this.tableEmailMessage.idBrandColumn]));
                }
                set {
                    this[this.tableEmailMessage.idBrandColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Name {
                get {
                    return ((string)(this[this.tableEmailMessage.NameColumn]));
                }
                set {
                    this[this.tableEmailMessage.NameColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEmailMessage.DescriptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Description\' in table \'EmailMessage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailMessage.DescriptionColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int Event {
                get {
                    return ((int)(this[this.tableEmailMessage.EventColumn]));
                }
                set {
                    this[this.tableEmailMessage.EventColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string FromEmail {
                get {
                    try {
                        return ((string)(this[this.tableEmailMessage.FromEmailColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FromEmail\' in table \'EmailMessage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailMessage.FromEmailColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string ToEmail {
                get {
                    try {
                        return ((string)(this[this.tableEmailMessage.ToEmailColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ToEmail\' in table \'EmailMessage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailMessage.ToEmailColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string CCEmail {
                get {
                    return ((string)(this[this.tableEmailMessage.CCEmailColumn]));
                }
                set {
                    this[this.tableEmailMessage.CCEmailColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string BCCEmail {
                get {
                    return ((string)(this[this.tableEmailMessage.BCCEmailColumn]));
                }
                set {
                    this[this.tableEmailMessage.BCCEmailColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Subject {
                get {
                    return ((string)(this[this.tableEmailMessage.SubjectColumn]));
                }
                set {
                    this[this.tableEmailMessage.SubjectColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public string Body {
                get {
                    return ((string)(this[this.tableEmailMessage.BodyColumn]));
                }
                set {
                    this[this.tableEmailMessage.BodyColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public int Format {
                get {
                    return ((int)(this[this.tableEmailMessage.FormatColumn]));
                }
                set {
                    this[this.tableEmailMessage.FormatColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool Active {
                get {
                    return ((bool)(this[this.tableEmailMessage.ActiveColumn]));
                }
                set {
                    this[this.tableEmailMessage.ActiveColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableEmailMessage.DeletedColumn]));
                }
                set {
                    this[this.tableEmailMessage.DeletedColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public System.DateTime Scheduled {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableEmailMessage.ScheduledColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Scheduled\' in table \'EmailMessage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailMessage.ScheduledColumn] = value;
                }
            }
            
            [DebuggerNonUserCode()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEmailMessage.DescriptionColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetDescriptionNull() {
                this[this.tableEmailMessage.DescriptionColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsFromEmailNull() {
                return this.IsNull(this.tableEmailMessage.FromEmailColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetFromEmailNull() {
                this[this.tableEmailMessage.FromEmailColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsToEmailNull() {
                return this.IsNull(this.tableEmailMessage.ToEmailColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetToEmailNull() {
                this[this.tableEmailMessage.ToEmailColumn] = System.Convert.DBNull;
            }
            
            [DebuggerNonUserCode()]
            public bool IsScheduledNull() {
                return this.IsNull(this.tableEmailMessage.ScheduledColumn);
            }
            
            [DebuggerNonUserCode()]
            public void SetScheduledNull() {
                this[this.tableEmailMessage.ScheduledColumn] = System.Convert.DBNull;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EmailMessageRowChangeEvent : EventArgs {
            
            private EmailMessageRow eventRow;
            
            private DataRowAction eventAction;

            [DebuggerNonUserCode()]
            public EmailMessageRowChangeEvent(EmailMessageRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [DebuggerNonUserCode()]
            public EmailMessageRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
