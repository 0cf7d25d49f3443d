namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RdFldTransferDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RdFldTransferDS : global::System.Data.DataSet {

        private RDFLDTRANSFERFDataTable tableRDFLDTRANSFERF;

        private RDFLDTRANSFERDataTable tableRDFLDTRANSFER;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public RdFldTransferDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected RdFldTransferDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDFLDTRANSFERFDataTable RDFLDTRANSFERF {
            get {
                return this.tableRDFLDTRANSFERF;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDFLDTRANSFERDataTable RDFLDTRANSFER {
            get {
                return this.tableRDFLDTRANSFER;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            RdFldTransferDS cln = ((RdFldTransferDS)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void AddTypedTables(global::System.Data.DataSet ds) {
            if ((ds.Tables["RDFLDTRANSFERF"] != null)) {
                base.Tables.Add(new RDFLDTRANSFERFDataTable(ds.Tables["RDFLDTRANSFERF"]));
            }
            if ((ds.Tables["RDFLDTRANSFER"] != null)) {
                base.Tables.Add(new RDFLDTRANSFERDataTable(ds.Tables["RDFLDTRANSFER"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableRDFLDTRANSFERF = ((RDFLDTRANSFERFDataTable)(base.Tables["RDFLDTRANSFERF"]));
            if ((initTable == true)) {
                if ((this.tableRDFLDTRANSFERF != null)) {
                    this.tableRDFLDTRANSFERF.InitVars();
                }
            }
            this.tableRDFLDTRANSFER = ((RDFLDTRANSFERDataTable)(base.Tables["RDFLDTRANSFER"]));
            if ((initTable == true)) {
                if ((this.tableRDFLDTRANSFER != null)) {
                    this.tableRDFLDTRANSFER.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "RdFldTransferDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/RdFldTransferDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableRDFLDTRANSFERF = new RDFLDTRANSFERFDataTable();
            base.Tables.Add(this.tableRDFLDTRANSFERF);
            this.tableRDFLDTRANSFER = new RDFLDTRANSFERDataTable();
            base.Tables.Add(this.tableRDFLDTRANSFER);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            RdFldTransferDS ds = new RdFldTransferDS();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        public delegate void RDFLDTRANSFERFRowChangeEventHandler(object sender, RDFLDTRANSFERFRowChangeEvent e);

        public delegate void RDFLDTRANSFERRowChangeEventHandler(object sender, RDFLDTRANSFERRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RDFLDTRANSFERFDataTable : global::System.Data.TypedTableBase<RDFLDTRANSFERFRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnMAINFLD;

            private global::System.Data.DataColumn columnMAINFLDDESC;

            private global::System.Data.DataColumn columnCHILDFLD;

            private global::System.Data.DataColumn columnCHILDFLDDESC;

            private global::System.Data.DataColumn columnPARENTID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERFDataTable() {
                this.TableName = "RDFLDTRANSFERF";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDFLDTRANSFERFDataTable(global::System.Data.DataTable table) {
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
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected RDFLDTRANSFERFDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn MAINFLDColumn {
                get {
                    return this.columnMAINFLD;
                }
            }

            public global::System.Data.DataColumn MAINFLDDESCColumn {
                get {
                    return this.columnMAINFLDDESC;
                }
            }

            public global::System.Data.DataColumn CHILDFLDColumn {
                get {
                    return this.columnCHILDFLD;
                }
            }

            public global::System.Data.DataColumn CHILDFLDDESCColumn {
                get {
                    return this.columnCHILDFLDDESC;
                }
            }

            public global::System.Data.DataColumn PARENTIDColumn {
                get {
                    return this.columnPARENTID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDFLDTRANSFERFRow this[int index] {
                get {
                    return ((RDFLDTRANSFERFRow)(this.Rows[index]));
                }
            }

            public event RDFLDTRANSFERFRowChangeEventHandler RDFLDTRANSFERFRowChanging;

            public event RDFLDTRANSFERFRowChangeEventHandler RDFLDTRANSFERFRowChanged;

            public event RDFLDTRANSFERFRowChangeEventHandler RDFLDTRANSFERFRowDeleting;

            public event RDFLDTRANSFERFRowChangeEventHandler RDFLDTRANSFERFRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDFLDTRANSFERFRow(RDFLDTRANSFERFRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERFRow AddRDFLDTRANSFERFRow(int CODE, string MAINFLD, string MAINFLDDESC, string CHILDFLD, string CHILDFLDDESC, int PARENTID) {
                RDFLDTRANSFERFRow rowRDFLDTRANSFERFRow = ((RDFLDTRANSFERFRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        MAINFLD,
                        MAINFLDDESC,
                        CHILDFLD,
                        CHILDFLDDESC,
                        PARENTID};
                rowRDFLDTRANSFERFRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDFLDTRANSFERFRow);
                return rowRDFLDTRANSFERFRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDFLDTRANSFERFDataTable cln = ((RDFLDTRANSFERFDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDFLDTRANSFERFDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnMAINFLD = base.Columns["MAINFLD"];
                this.columnMAINFLDDESC = base.Columns["MAINFLDDESC"];
                this.columnCHILDFLD = base.Columns["CHILDFLD"];
                this.columnCHILDFLDDESC = base.Columns["CHILDFLDDESC"];
                this.columnPARENTID = base.Columns["PARENTID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnMAINFLD = new global::System.Data.DataColumn("MAINFLD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINFLD);
                this.columnMAINFLDDESC = new global::System.Data.DataColumn("MAINFLDDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINFLDDESC);
                this.columnCHILDFLD = new global::System.Data.DataColumn("CHILDFLD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDFLD);
                this.columnCHILDFLDDESC = new global::System.Data.DataColumn("CHILDFLDDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDFLDDESC);
                this.columnPARENTID = new global::System.Data.DataColumn("PARENTID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARENTID);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERFRow NewRDFLDTRANSFERFRow() {
                return ((RDFLDTRANSFERFRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDFLDTRANSFERFRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDFLDTRANSFERFRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDFLDTRANSFERFRowChanged != null)) {
                    this.RDFLDTRANSFERFRowChanged(this, new RDFLDTRANSFERFRowChangeEvent(((RDFLDTRANSFERFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDFLDTRANSFERFRowChanging != null)) {
                    this.RDFLDTRANSFERFRowChanging(this, new RDFLDTRANSFERFRowChangeEvent(((RDFLDTRANSFERFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDFLDTRANSFERFRowDeleted != null)) {
                    this.RDFLDTRANSFERFRowDeleted(this, new RDFLDTRANSFERFRowChangeEvent(((RDFLDTRANSFERFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDFLDTRANSFERFRowDeleting != null)) {
                    this.RDFLDTRANSFERFRowDeleting(this, new RDFLDTRANSFERFRowChangeEvent(((RDFLDTRANSFERFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDFLDTRANSFERFRow(RDFLDTRANSFERFRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RdFldTransferDS ds = new RdFldTransferDS();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "RDFLDTRANSFERFDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RDFLDTRANSFERDataTable : global::System.Data.TypedTableBase<RDFLDTRANSFERRow> {

            private global::System.Data.DataColumn columnCHILDCHARCODE;

            private global::System.Data.DataColumn columnCHILDNAME;

            private global::System.Data.DataColumn columnCHILDOWNEDRPOU;

            private global::System.Data.DataColumn columnCHILDTGR;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnMAINOWNEDRPOU;

            private global::System.Data.DataColumn columnMAINCHARCODE;

            private global::System.Data.DataColumn columnMAINTGR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERDataTable() {
                this.TableName = "RDFLDTRANSFER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDFLDTRANSFERDataTable(global::System.Data.DataTable table) {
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
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected RDFLDTRANSFERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHILDCHARCODEColumn {
                get {
                    return this.columnCHILDCHARCODE;
                }
            }

            public global::System.Data.DataColumn CHILDNAMEColumn {
                get {
                    return this.columnCHILDNAME;
                }
            }

            public global::System.Data.DataColumn CHILDOWNEDRPOUColumn {
                get {
                    return this.columnCHILDOWNEDRPOU;
                }
            }

            public global::System.Data.DataColumn CHILDTGRColumn {
                get {
                    return this.columnCHILDTGR;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn MAINOWNEDRPOUColumn {
                get {
                    return this.columnMAINOWNEDRPOU;
                }
            }

            public global::System.Data.DataColumn MAINCHARCODEColumn {
                get {
                    return this.columnMAINCHARCODE;
                }
            }

            public global::System.Data.DataColumn MAINTGRColumn {
                get {
                    return this.columnMAINTGR;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDFLDTRANSFERRow this[int index] {
                get {
                    return ((RDFLDTRANSFERRow)(this.Rows[index]));
                }
            }

            public event RDFLDTRANSFERRowChangeEventHandler RDFLDTRANSFERRowChanging;

            public event RDFLDTRANSFERRowChangeEventHandler RDFLDTRANSFERRowChanged;

            public event RDFLDTRANSFERRowChangeEventHandler RDFLDTRANSFERRowDeleting;

            public event RDFLDTRANSFERRowChangeEventHandler RDFLDTRANSFERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDFLDTRANSFERRow(RDFLDTRANSFERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERRow AddRDFLDTRANSFERRow(string CHILDCHARCODE, string CHILDNAME, string CHILDOWNEDRPOU, short CHILDTGR, int CODE, string MAINOWNEDRPOU, string MAINCHARCODE, short MAINTGR) {
                RDFLDTRANSFERRow rowRDFLDTRANSFERRow = ((RDFLDTRANSFERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHILDCHARCODE,
                        CHILDNAME,
                        CHILDOWNEDRPOU,
                        CHILDTGR,
                        CODE,
                        MAINOWNEDRPOU,
                        MAINCHARCODE,
                        MAINTGR};
                rowRDFLDTRANSFERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDFLDTRANSFERRow);
                return rowRDFLDTRANSFERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDFLDTRANSFERDataTable cln = ((RDFLDTRANSFERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDFLDTRANSFERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHILDCHARCODE = base.Columns["CHILDCHARCODE"];
                this.columnCHILDNAME = base.Columns["CHILDNAME"];
                this.columnCHILDOWNEDRPOU = base.Columns["CHILDOWNEDRPOU"];
                this.columnCHILDTGR = base.Columns["CHILDTGR"];
                this.columnCODE = base.Columns["CODE"];
                this.columnMAINOWNEDRPOU = base.Columns["MAINOWNEDRPOU"];
                this.columnMAINCHARCODE = base.Columns["MAINCHARCODE"];
                this.columnMAINTGR = base.Columns["MAINTGR"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHILDCHARCODE = new global::System.Data.DataColumn("CHILDCHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDCHARCODE);
                this.columnCHILDNAME = new global::System.Data.DataColumn("CHILDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDNAME);
                this.columnCHILDOWNEDRPOU = new global::System.Data.DataColumn("CHILDOWNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDOWNEDRPOU);
                this.columnCHILDTGR = new global::System.Data.DataColumn("CHILDTGR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDTGR);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnMAINOWNEDRPOU = new global::System.Data.DataColumn("MAINOWNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINOWNEDRPOU);
                this.columnMAINCHARCODE = new global::System.Data.DataColumn("MAINCHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINCHARCODE);
                this.columnMAINTGR = new global::System.Data.DataColumn("MAINTGR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAINTGR);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERRow NewRDFLDTRANSFERRow() {
                return ((RDFLDTRANSFERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDFLDTRANSFERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDFLDTRANSFERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDFLDTRANSFERRowChanged != null)) {
                    this.RDFLDTRANSFERRowChanged(this, new RDFLDTRANSFERRowChangeEvent(((RDFLDTRANSFERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDFLDTRANSFERRowChanging != null)) {
                    this.RDFLDTRANSFERRowChanging(this, new RDFLDTRANSFERRowChangeEvent(((RDFLDTRANSFERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDFLDTRANSFERRowDeleted != null)) {
                    this.RDFLDTRANSFERRowDeleted(this, new RDFLDTRANSFERRowChangeEvent(((RDFLDTRANSFERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDFLDTRANSFERRowDeleting != null)) {
                    this.RDFLDTRANSFERRowDeleting(this, new RDFLDTRANSFERRowChangeEvent(((RDFLDTRANSFERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDFLDTRANSFERRow(RDFLDTRANSFERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RdFldTransferDS ds = new RdFldTransferDS();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "RDFLDTRANSFERDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDFLDTRANSFERFRow : global::System.Data.DataRow {

            private RDFLDTRANSFERFDataTable tableRDFLDTRANSFERF;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDFLDTRANSFERFRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDFLDTRANSFERF = ((RDFLDTRANSFERFDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDFLDTRANSFERF.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.CODEColumn] = value;
                }
            }

            public string MAINFLD {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFERF.MAINFLDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINFLD\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.MAINFLDColumn] = value;
                }
            }

            public string MAINFLDDESC {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFERF.MAINFLDDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINFLDDESC\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.MAINFLDDESCColumn] = value;
                }
            }

            public string CHILDFLD {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFERF.CHILDFLDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDFLD\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.CHILDFLDColumn] = value;
                }
            }

            public string CHILDFLDDESC {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFERF.CHILDFLDDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDFLDDESC\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.CHILDFLDDESCColumn] = value;
                }
            }

            public int PARENTID {
                get {
                    try {
                        return ((int)(this[this.tableRDFLDTRANSFERF.PARENTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARENTID\' в таблице \'RDFLDTRANSFERF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFERF.PARENTIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDFLDTRANSFERF.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINFLDNull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.MAINFLDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINFLDNull() {
                this[this.tableRDFLDTRANSFERF.MAINFLDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINFLDDESCNull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.MAINFLDDESCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINFLDDESCNull() {
                this[this.tableRDFLDTRANSFERF.MAINFLDDESCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDFLDNull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.CHILDFLDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDFLDNull() {
                this[this.tableRDFLDTRANSFERF.CHILDFLDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDFLDDESCNull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.CHILDFLDDESCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDFLDDESCNull() {
                this[this.tableRDFLDTRANSFERF.CHILDFLDDESCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARENTIDNull() {
                return this.IsNull(this.tableRDFLDTRANSFERF.PARENTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARENTIDNull() {
                this[this.tableRDFLDTRANSFERF.PARENTIDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDFLDTRANSFERRow : global::System.Data.DataRow {

            private RDFLDTRANSFERDataTable tableRDFLDTRANSFER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDFLDTRANSFERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDFLDTRANSFER = ((RDFLDTRANSFERDataTable)(this.Table));
            }

            public string CHILDCHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFER.CHILDCHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDCHARCODE\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.CHILDCHARCODEColumn] = value;
                }
            }

            public string CHILDNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFER.CHILDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDNAME\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.CHILDNAMEColumn] = value;
                }
            }

            public string CHILDOWNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFER.CHILDOWNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDOWNEDRPOU\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.CHILDOWNEDRPOUColumn] = value;
                }
            }

            public short CHILDTGR {
                get {
                    try {
                        return ((short)(this[this.tableRDFLDTRANSFER.CHILDTGRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDTGR\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.CHILDTGRColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDFLDTRANSFER.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.CODEColumn] = value;
                }
            }

            public string MAINOWNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFER.MAINOWNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINOWNEDRPOU\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.MAINOWNEDRPOUColumn] = value;
                }
            }

            public string MAINCHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDFLDTRANSFER.MAINCHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINCHARCODE\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.MAINCHARCODEColumn] = value;
                }
            }

            public short MAINTGR {
                get {
                    try {
                        return ((short)(this[this.tableRDFLDTRANSFER.MAINTGRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINTGR\' в таблице \'RDFLDTRANSFER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDFLDTRANSFER.MAINTGRColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDCHARCODENull() {
                return this.IsNull(this.tableRDFLDTRANSFER.CHILDCHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDCHARCODENull() {
                this[this.tableRDFLDTRANSFER.CHILDCHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDNAMENull() {
                return this.IsNull(this.tableRDFLDTRANSFER.CHILDNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDNAMENull() {
                this[this.tableRDFLDTRANSFER.CHILDNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDOWNEDRPOUNull() {
                return this.IsNull(this.tableRDFLDTRANSFER.CHILDOWNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDOWNEDRPOUNull() {
                this[this.tableRDFLDTRANSFER.CHILDOWNEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDTGRNull() {
                return this.IsNull(this.tableRDFLDTRANSFER.CHILDTGRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDTGRNull() {
                this[this.tableRDFLDTRANSFER.CHILDTGRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDFLDTRANSFER.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDFLDTRANSFER.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINOWNEDRPOUNull() {
                return this.IsNull(this.tableRDFLDTRANSFER.MAINOWNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINOWNEDRPOUNull() {
                this[this.tableRDFLDTRANSFER.MAINOWNEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINCHARCODENull() {
                return this.IsNull(this.tableRDFLDTRANSFER.MAINCHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINCHARCODENull() {
                this[this.tableRDFLDTRANSFER.MAINCHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINTGRNull() {
                return this.IsNull(this.tableRDFLDTRANSFER.MAINTGRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINTGRNull() {
                this[this.tableRDFLDTRANSFER.MAINTGRColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class RDFLDTRANSFERFRowChangeEvent : global::System.EventArgs {

            private RDFLDTRANSFERFRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERFRowChangeEvent(RDFLDTRANSFERFRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDFLDTRANSFERFRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class RDFLDTRANSFERRowChangeEvent : global::System.EventArgs {

            private RDFLDTRANSFERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDFLDTRANSFERRowChangeEvent(RDFLDTRANSFERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDFLDTRANSFERRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
