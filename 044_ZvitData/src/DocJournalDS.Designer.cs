namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DocJournalDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DocJournalDS : global::System.Data.DataSet {

        private CARDJOURNALOPERDataTable tableCARDJOURNALOPER;

        private CARDOPJRNDataTable tableCARDOPJRN;

        private CARDDataTable tableCARD;

        private CARDSENDSTTDataTable tableCARDSENDSTT;

        private CORRESPONDECEJOURNALDataTable tableCORRESPONDECEJOURNAL;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DocJournalDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected DocJournalDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CARDJOURNALOPERDataTable CARDJOURNALOPER {
            get {
                return this.tableCARDJOURNALOPER;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CARDOPJRNDataTable CARDOPJRN {
            get {
                return this.tableCARDOPJRN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CARDDataTable CARD {
            get {
                return this.tableCARD;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CARDSENDSTTDataTable CARDSENDSTT {
            get {
                return this.tableCARDSENDSTT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CORRESPONDECEJOURNALDataTable CORRESPONDECEJOURNAL {
            get {
                return this.tableCORRESPONDECEJOURNAL;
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
            DocJournalDS cln = ((DocJournalDS)(base.Clone()));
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
            if ((ds.Tables["CARDJOURNALOPER"] != null)) {
                base.Tables.Add(new CARDJOURNALOPERDataTable(ds.Tables["CARDJOURNALOPER"]));
            }
            if ((ds.Tables["CARDOPJRN"] != null)) {
                base.Tables.Add(new CARDOPJRNDataTable(ds.Tables["CARDOPJRN"]));
            }
            if ((ds.Tables["CARD"] != null)) {
                base.Tables.Add(new CARDDataTable(ds.Tables["CARD"]));
            }
            if ((ds.Tables["CARDSENDSTT"] != null)) {
                base.Tables.Add(new CARDSENDSTTDataTable(ds.Tables["CARDSENDSTT"]));
            }
            if ((ds.Tables["CORRESPONDECEJOURNAL"] != null)) {
                base.Tables.Add(new CORRESPONDECEJOURNALDataTable(ds.Tables["CORRESPONDECEJOURNAL"]));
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
            this.tableCARDJOURNALOPER = ((CARDJOURNALOPERDataTable)(base.Tables["CARDJOURNALOPER"]));
            if ((initTable == true)) {
                if ((this.tableCARDJOURNALOPER != null)) {
                    this.tableCARDJOURNALOPER.InitVars();
                }
            }
            this.tableCARDOPJRN = ((CARDOPJRNDataTable)(base.Tables["CARDOPJRN"]));
            if ((initTable == true)) {
                if ((this.tableCARDOPJRN != null)) {
                    this.tableCARDOPJRN.InitVars();
                }
            }
            this.tableCARD = ((CARDDataTable)(base.Tables["CARD"]));
            if ((initTable == true)) {
                if ((this.tableCARD != null)) {
                    this.tableCARD.InitVars();
                }
            }
            this.tableCARDSENDSTT = ((CARDSENDSTTDataTable)(base.Tables["CARDSENDSTT"]));
            if ((initTable == true)) {
                if ((this.tableCARDSENDSTT != null)) {
                    this.tableCARDSENDSTT.InitVars();
                }
            }
            this.tableCORRESPONDECEJOURNAL = ((CORRESPONDECEJOURNALDataTable)(base.Tables["CORRESPONDECEJOURNAL"]));
            if ((initTable == true)) {
                if ((this.tableCORRESPONDECEJOURNAL != null)) {
                    this.tableCORRESPONDECEJOURNAL.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DocJournalDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DocJournalDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCARDJOURNALOPER = new CARDJOURNALOPERDataTable();
            base.Tables.Add(this.tableCARDJOURNALOPER);
            this.tableCARDOPJRN = new CARDOPJRNDataTable();
            base.Tables.Add(this.tableCARDOPJRN);
            this.tableCARD = new CARDDataTable();
            base.Tables.Add(this.tableCARD);
            this.tableCARDSENDSTT = new CARDSENDSTTDataTable();
            base.Tables.Add(this.tableCARDSENDSTT);
            this.tableCORRESPONDECEJOURNAL = new CORRESPONDECEJOURNALDataTable();
            base.Tables.Add(this.tableCORRESPONDECEJOURNAL);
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
            DocJournalDS ds = new DocJournalDS();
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

        public delegate void CARDJOURNALOPERRowChangeEventHandler(object sender, CARDJOURNALOPERRowChangeEvent e);

        public delegate void CARDOPJRNRowChangeEventHandler(object sender, CARDOPJRNRowChangeEvent e);

        public delegate void CARDRowChangeEventHandler(object sender, CARDRowChangeEvent e);

        public delegate void CARDSENDSTTRowChangeEventHandler(object sender, CARDSENDSTTRowChangeEvent e);

        public delegate void CORRESPONDECEJOURNALRowChangeEventHandler(object sender, CORRESPONDECEJOURNALRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CARDJOURNALOPERDataTable : global::System.Data.TypedTableBase<CARDJOURNALOPERRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATAFILE;

            private global::System.Data.DataColumn columnEXCHANGEWAY;

            private global::System.Data.DataColumn columnFILENAME;

            private global::System.Data.DataColumn columnFILETYPE;

            private global::System.Data.DataColumn columnNOTES;

            private global::System.Data.DataColumn columnOPERDATE;

            private global::System.Data.DataColumn columnOPERTYPE;

            private global::System.Data.DataColumn columnPDEPT;

            private global::System.Data.DataColumn columnPEDRPOU;

            private global::System.Data.DataColumn columnRCVCERTSERIAL;

            private global::System.Data.DataColumn columnRCVTYPE;

            private global::System.Data.DataColumn columnUSERNAME;

            private global::System.Data.DataColumn columnKVTNUM;

            private global::System.Data.DataColumn columnREASON;

            private global::System.Data.DataColumn columnRECEPTDATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDJOURNALOPERDataTable() {
                this.TableName = "CARDJOURNALOPER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDJOURNALOPERDataTable(global::System.Data.DataTable table) {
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
            protected CARDJOURNALOPERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DATAFILEColumn {
                get {
                    return this.columnDATAFILE;
                }
            }

            public global::System.Data.DataColumn EXCHANGEWAYColumn {
                get {
                    return this.columnEXCHANGEWAY;
                }
            }

            public global::System.Data.DataColumn FILENAMEColumn {
                get {
                    return this.columnFILENAME;
                }
            }

            public global::System.Data.DataColumn FILETYPEColumn {
                get {
                    return this.columnFILETYPE;
                }
            }

            public global::System.Data.DataColumn NOTESColumn {
                get {
                    return this.columnNOTES;
                }
            }

            public global::System.Data.DataColumn OPERDATEColumn {
                get {
                    return this.columnOPERDATE;
                }
            }

            public global::System.Data.DataColumn OPERTYPEColumn {
                get {
                    return this.columnOPERTYPE;
                }
            }

            public global::System.Data.DataColumn PDEPTColumn {
                get {
                    return this.columnPDEPT;
                }
            }

            public global::System.Data.DataColumn PEDRPOUColumn {
                get {
                    return this.columnPEDRPOU;
                }
            }

            public global::System.Data.DataColumn RCVCERTSERIALColumn {
                get {
                    return this.columnRCVCERTSERIAL;
                }
            }

            public global::System.Data.DataColumn RCVTYPEColumn {
                get {
                    return this.columnRCVTYPE;
                }
            }

            public global::System.Data.DataColumn USERNAMEColumn {
                get {
                    return this.columnUSERNAME;
                }
            }

            public global::System.Data.DataColumn KVTNUMColumn {
                get {
                    return this.columnKVTNUM;
                }
            }

            public global::System.Data.DataColumn REASONColumn {
                get {
                    return this.columnREASON;
                }
            }

            public global::System.Data.DataColumn RECEPTDATEColumn {
                get {
                    return this.columnRECEPTDATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDJOURNALOPERRow this[int index] {
                get {
                    return ((CARDJOURNALOPERRow)(this.Rows[index]));
                }
            }

            public event CARDJOURNALOPERRowChangeEventHandler CARDJOURNALOPERRowChanging;

            public event CARDJOURNALOPERRowChangeEventHandler CARDJOURNALOPERRowChanged;

            public event CARDJOURNALOPERRowChangeEventHandler CARDJOURNALOPERRowDeleting;

            public event CARDJOURNALOPERRowChangeEventHandler CARDJOURNALOPERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDJOURNALOPERRow(CARDJOURNALOPERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDJOURNALOPERRow AddCARDJOURNALOPERRow(long CARDCODE, long CODE, byte[] DATAFILE, int EXCHANGEWAY, string FILENAME, int FILETYPE, string NOTES, global::System.DateTime OPERDATE, int OPERTYPE, string PDEPT, string PEDRPOU, string RCVCERTSERIAL, int RCVTYPE, string USERNAME, int KVTNUM, string REASON, global::System.DateTime RECEPTDATE) {
                CARDJOURNALOPERRow rowCARDJOURNALOPERRow = ((CARDJOURNALOPERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE,
                        DATAFILE,
                        EXCHANGEWAY,
                        FILENAME,
                        FILETYPE,
                        NOTES,
                        OPERDATE,
                        OPERTYPE,
                        PDEPT,
                        PEDRPOU,
                        RCVCERTSERIAL,
                        RCVTYPE,
                        USERNAME,
                        KVTNUM,
                        REASON,
                        RECEPTDATE};
                rowCARDJOURNALOPERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDJOURNALOPERRow);
                return rowCARDJOURNALOPERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDJOURNALOPERDataTable cln = ((CARDJOURNALOPERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDJOURNALOPERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDATAFILE = base.Columns["DATAFILE"];
                this.columnEXCHANGEWAY = base.Columns["EXCHANGEWAY"];
                this.columnFILENAME = base.Columns["FILENAME"];
                this.columnFILETYPE = base.Columns["FILETYPE"];
                this.columnNOTES = base.Columns["NOTES"];
                this.columnOPERDATE = base.Columns["OPERDATE"];
                this.columnOPERTYPE = base.Columns["OPERTYPE"];
                this.columnPDEPT = base.Columns["PDEPT"];
                this.columnPEDRPOU = base.Columns["PEDRPOU"];
                this.columnRCVCERTSERIAL = base.Columns["RCVCERTSERIAL"];
                this.columnRCVTYPE = base.Columns["RCVTYPE"];
                this.columnUSERNAME = base.Columns["USERNAME"];
                this.columnKVTNUM = base.Columns["KVTNUM"];
                this.columnREASON = base.Columns["REASON"];
                this.columnRECEPTDATE = base.Columns["RECEPTDATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATAFILE = new global::System.Data.DataColumn("DATAFILE", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATAFILE);
                this.columnEXCHANGEWAY = new global::System.Data.DataColumn("EXCHANGEWAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXCHANGEWAY);
                this.columnFILENAME = new global::System.Data.DataColumn("FILENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILENAME);
                this.columnFILETYPE = new global::System.Data.DataColumn("FILETYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILETYPE);
                this.columnNOTES = new global::System.Data.DataColumn("NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTES);
                this.columnOPERDATE = new global::System.Data.DataColumn("OPERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPERDATE);
                this.columnOPERTYPE = new global::System.Data.DataColumn("OPERTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPERTYPE);
                this.columnPDEPT = new global::System.Data.DataColumn("PDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDEPT);
                this.columnPEDRPOU = new global::System.Data.DataColumn("PEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPEDRPOU);
                this.columnRCVCERTSERIAL = new global::System.Data.DataColumn("RCVCERTSERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVCERTSERIAL);
                this.columnRCVTYPE = new global::System.Data.DataColumn("RCVTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVTYPE);
                this.columnUSERNAME = new global::System.Data.DataColumn("USERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERNAME);
                this.columnKVTNUM = new global::System.Data.DataColumn("KVTNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVTNUM);
                this.columnREASON = new global::System.Data.DataColumn("REASON", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREASON);
                this.columnRECEPTDATE = new global::System.Data.DataColumn("RECEPTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECEPTDATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDJOURNALOPERRow NewCARDJOURNALOPERRow() {
                return ((CARDJOURNALOPERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDJOURNALOPERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDJOURNALOPERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDJOURNALOPERRowChanged != null)) {
                    this.CARDJOURNALOPERRowChanged(this, new CARDJOURNALOPERRowChangeEvent(((CARDJOURNALOPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDJOURNALOPERRowChanging != null)) {
                    this.CARDJOURNALOPERRowChanging(this, new CARDJOURNALOPERRowChangeEvent(((CARDJOURNALOPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDJOURNALOPERRowDeleted != null)) {
                    this.CARDJOURNALOPERRowDeleted(this, new CARDJOURNALOPERRowChangeEvent(((CARDJOURNALOPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDJOURNALOPERRowDeleting != null)) {
                    this.CARDJOURNALOPERRowDeleting(this, new CARDJOURNALOPERRowChangeEvent(((CARDJOURNALOPERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDJOURNALOPERRow(CARDJOURNALOPERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocJournalDS ds = new DocJournalDS();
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
                attribute2.FixedValue = "CARDJOURNALOPERDataTable";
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
        public partial class CARDOPJRNDataTable : global::System.Data.TypedTableBase<CARDOPJRNRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDOPJRNDataTable() {
                this.TableName = "CARDOPJRN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDOPJRNDataTable(global::System.Data.DataTable table) {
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
            protected CARDOPJRNDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDOPJRNRow this[int index] {
                get {
                    return ((CARDOPJRNRow)(this.Rows[index]));
                }
            }

            public event CARDOPJRNRowChangeEventHandler CARDOPJRNRowChanging;

            public event CARDOPJRNRowChangeEventHandler CARDOPJRNRowChanged;

            public event CARDOPJRNRowChangeEventHandler CARDOPJRNRowDeleting;

            public event CARDOPJRNRowChangeEventHandler CARDOPJRNRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDOPJRNRow(CARDOPJRNRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDOPJRNRow AddCARDOPJRNRow() {
                CARDOPJRNRow rowCARDOPJRNRow = ((CARDOPJRNRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowCARDOPJRNRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDOPJRNRow);
                return rowCARDOPJRNRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDOPJRNDataTable cln = ((CARDOPJRNDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDOPJRNDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDOPJRNRow NewCARDOPJRNRow() {
                return ((CARDOPJRNRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDOPJRNRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDOPJRNRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDOPJRNRowChanged != null)) {
                    this.CARDOPJRNRowChanged(this, new CARDOPJRNRowChangeEvent(((CARDOPJRNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDOPJRNRowChanging != null)) {
                    this.CARDOPJRNRowChanging(this, new CARDOPJRNRowChangeEvent(((CARDOPJRNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDOPJRNRowDeleted != null)) {
                    this.CARDOPJRNRowDeleted(this, new CARDOPJRNRowChangeEvent(((CARDOPJRNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDOPJRNRowDeleting != null)) {
                    this.CARDOPJRNRowDeleting(this, new CARDOPJRNRowChangeEvent(((CARDOPJRNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDOPJRNRow(CARDOPJRNRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocJournalDS ds = new DocJournalDS();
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
                attribute2.FixedValue = "CARDOPJRNDataTable";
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
        public partial class CARDDataTable : global::System.Data.TypedTableBase<CARDRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnSENDSTTNAME;

            private global::System.Data.DataColumn columnFIRSTOPERDATE;

            private global::System.Data.DataColumn columnLASTOPERDATE;

            private global::System.Data.DataColumn columnUREAD;

            private global::System.Data.DataColumn columnCARDNAME_CARDJOURNALOPER1;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnIDQRY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDDataTable() {
                this.TableName = "CARD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDDataTable(global::System.Data.DataTable table) {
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
            protected CARDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn SENDSTTNAMEColumn {
                get {
                    return this.columnSENDSTTNAME;
                }
            }

            public global::System.Data.DataColumn FIRSTOPERDATEColumn {
                get {
                    return this.columnFIRSTOPERDATE;
                }
            }

            public global::System.Data.DataColumn LASTOPERDATEColumn {
                get {
                    return this.columnLASTOPERDATE;
                }
            }

            public global::System.Data.DataColumn UREADColumn {
                get {
                    return this.columnUREAD;
                }
            }

            public global::System.Data.DataColumn CARDNAME_CARDJOURNALOPER1Column {
                get {
                    return this.columnCARDNAME_CARDJOURNALOPER1;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn IDQRYColumn {
                get {
                    return this.columnIDQRY;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDRow this[int index] {
                get {
                    return ((CARDRow)(this.Rows[index]));
                }
            }

            public event CARDRowChangeEventHandler CARDRowChanging;

            public event CARDRowChangeEventHandler CARDRowChanged;

            public event CARDRowChangeEventHandler CARDRowDeleting;

            public event CARDRowChangeEventHandler CARDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDRow(CARDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDRow AddCARDRow(long CODE, string DOCNAME, global::System.DateTime MODDATE, string SENDSTT, string STATUS, global::System.DateTime CRTDATE, string SENDSTTNAME, global::System.DateTime FIRSTOPERDATE, global::System.DateTime LASTOPERDATE, string UREAD, string CARDNAME_CARDJOURNALOPER1, string CHARCODE, long IDQRY) {
                CARDRow rowCARDRow = ((CARDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DOCNAME,
                        MODDATE,
                        SENDSTT,
                        STATUS,
                        CRTDATE,
                        SENDSTTNAME,
                        FIRSTOPERDATE,
                        LASTOPERDATE,
                        UREAD,
                        CARDNAME_CARDJOURNALOPER1,
                        CHARCODE,
                        IDQRY};
                rowCARDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDRow);
                return rowCARDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDDataTable cln = ((CARDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnSENDSTTNAME = base.Columns["SENDSTTNAME"];
                this.columnFIRSTOPERDATE = base.Columns["FIRSTOPERDATE"];
                this.columnLASTOPERDATE = base.Columns["LASTOPERDATE"];
                this.columnUREAD = base.Columns["UREAD"];
                this.columnCARDNAME_CARDJOURNALOPER1 = base.Columns["CARDNAME_CARDJOURNALOPER1"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnIDQRY = base.Columns["IDQRY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnSENDSTTNAME = new global::System.Data.DataColumn("SENDSTTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTNAME);
                this.columnFIRSTOPERDATE = new global::System.Data.DataColumn("FIRSTOPERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRSTOPERDATE);
                this.columnLASTOPERDATE = new global::System.Data.DataColumn("LASTOPERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTOPERDATE);
                this.columnUREAD = new global::System.Data.DataColumn("UREAD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUREAD);
                this.columnCARDNAME_CARDJOURNALOPER1 = new global::System.Data.DataColumn("CARDNAME_CARDJOURNALOPER1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDNAME_CARDJOURNALOPER1);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnIDQRY = new global::System.Data.DataColumn("IDQRY", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDQRY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDRow NewCARDRow() {
                return ((CARDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDRowChanged != null)) {
                    this.CARDRowChanged(this, new CARDRowChangeEvent(((CARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDRowChanging != null)) {
                    this.CARDRowChanging(this, new CARDRowChangeEvent(((CARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDRowDeleted != null)) {
                    this.CARDRowDeleted(this, new CARDRowChangeEvent(((CARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDRowDeleting != null)) {
                    this.CARDRowDeleting(this, new CARDRowChangeEvent(((CARDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDRow(CARDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocJournalDS ds = new DocJournalDS();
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
                attribute2.FixedValue = "CARDDataTable";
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
        public partial class CARDSENDSTTDataTable : global::System.Data.TypedTableBase<CARDSENDSTTRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDSENDSTTDataTable() {
                this.TableName = "CARDSENDSTT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDSENDSTTDataTable(global::System.Data.DataTable table) {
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
            protected CARDSENDSTTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDSENDSTTRow this[int index] {
                get {
                    return ((CARDSENDSTTRow)(this.Rows[index]));
                }
            }

            public event CARDSENDSTTRowChangeEventHandler CARDSENDSTTRowChanging;

            public event CARDSENDSTTRowChangeEventHandler CARDSENDSTTRowChanged;

            public event CARDSENDSTTRowChangeEventHandler CARDSENDSTTRowDeleting;

            public event CARDSENDSTTRowChangeEventHandler CARDSENDSTTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDSENDSTTRow(CARDSENDSTTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDSENDSTTRow AddCARDSENDSTTRow(long CODE, string NAME) {
                CARDSENDSTTRow rowCARDSENDSTTRow = ((CARDSENDSTTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NAME};
                rowCARDSENDSTTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDSENDSTTRow);
                return rowCARDSENDSTTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDSENDSTTDataTable cln = ((CARDSENDSTTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDSENDSTTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDSENDSTTRow NewCARDSENDSTTRow() {
                return ((CARDSENDSTTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDSENDSTTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDSENDSTTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDSENDSTTRowChanged != null)) {
                    this.CARDSENDSTTRowChanged(this, new CARDSENDSTTRowChangeEvent(((CARDSENDSTTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDSENDSTTRowChanging != null)) {
                    this.CARDSENDSTTRowChanging(this, new CARDSENDSTTRowChangeEvent(((CARDSENDSTTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDSENDSTTRowDeleted != null)) {
                    this.CARDSENDSTTRowDeleted(this, new CARDSENDSTTRowChangeEvent(((CARDSENDSTTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDSENDSTTRowDeleting != null)) {
                    this.CARDSENDSTTRowDeleting(this, new CARDSENDSTTRowChangeEvent(((CARDSENDSTTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDSENDSTTRow(CARDSENDSTTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocJournalDS ds = new DocJournalDS();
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
                attribute2.FixedValue = "CARDSENDSTTDataTable";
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
        public partial class CORRESPONDECEJOURNALDataTable : global::System.Data.TypedTableBase<CORRESPONDECEJOURNALRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORRESPONDECEJOURNALDataTable() {
                this.TableName = "CORRESPONDECEJOURNAL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CORRESPONDECEJOURNALDataTable(global::System.Data.DataTable table) {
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
            protected CORRESPONDECEJOURNALDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CORRESPONDECEJOURNALRow this[int index] {
                get {
                    return ((CORRESPONDECEJOURNALRow)(this.Rows[index]));
                }
            }

            public event CORRESPONDECEJOURNALRowChangeEventHandler CORRESPONDECEJOURNALRowChanging;

            public event CORRESPONDECEJOURNALRowChangeEventHandler CORRESPONDECEJOURNALRowChanged;

            public event CORRESPONDECEJOURNALRowChangeEventHandler CORRESPONDECEJOURNALRowDeleting;

            public event CORRESPONDECEJOURNALRowChangeEventHandler CORRESPONDECEJOURNALRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCORRESPONDECEJOURNALRow(CORRESPONDECEJOURNALRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORRESPONDECEJOURNALRow AddCORRESPONDECEJOURNALRow(long CARDCODE, long CODE) {
                CORRESPONDECEJOURNALRow rowCORRESPONDECEJOURNALRow = ((CORRESPONDECEJOURNALRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE};
                rowCORRESPONDECEJOURNALRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCORRESPONDECEJOURNALRow);
                return rowCORRESPONDECEJOURNALRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CORRESPONDECEJOURNALDataTable cln = ((CORRESPONDECEJOURNALDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CORRESPONDECEJOURNALDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORRESPONDECEJOURNALRow NewCORRESPONDECEJOURNALRow() {
                return ((CORRESPONDECEJOURNALRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CORRESPONDECEJOURNALRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CORRESPONDECEJOURNALRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CORRESPONDECEJOURNALRowChanged != null)) {
                    this.CORRESPONDECEJOURNALRowChanged(this, new CORRESPONDECEJOURNALRowChangeEvent(((CORRESPONDECEJOURNALRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CORRESPONDECEJOURNALRowChanging != null)) {
                    this.CORRESPONDECEJOURNALRowChanging(this, new CORRESPONDECEJOURNALRowChangeEvent(((CORRESPONDECEJOURNALRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CORRESPONDECEJOURNALRowDeleted != null)) {
                    this.CORRESPONDECEJOURNALRowDeleted(this, new CORRESPONDECEJOURNALRowChangeEvent(((CORRESPONDECEJOURNALRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CORRESPONDECEJOURNALRowDeleting != null)) {
                    this.CORRESPONDECEJOURNALRowDeleting(this, new CORRESPONDECEJOURNALRowChangeEvent(((CORRESPONDECEJOURNALRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCORRESPONDECEJOURNALRow(CORRESPONDECEJOURNALRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DocJournalDS ds = new DocJournalDS();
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
                attribute2.FixedValue = "CORRESPONDECEJOURNALDataTable";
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
        public partial class CARDJOURNALOPERRow : global::System.Data.DataRow {

            private CARDJOURNALOPERDataTable tableCARDJOURNALOPER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDJOURNALOPERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARDJOURNALOPER = ((CARDJOURNALOPERDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableCARDJOURNALOPER.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.CARDCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCARDJOURNALOPER.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.CODEColumn] = value;
                }
            }

            public byte[] DATAFILE {
                get {
                    try {
                        return ((byte[])(this[this.tableCARDJOURNALOPER.DATAFILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATAFILE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.DATAFILEColumn] = value;
                }
            }

            public int EXCHANGEWAY {
                get {
                    try {
                        return ((int)(this[this.tableCARDJOURNALOPER.EXCHANGEWAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXCHANGEWAY\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.EXCHANGEWAYColumn] = value;
                }
            }

            public string FILENAME {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.FILENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILENAME\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.FILENAMEColumn] = value;
                }
            }

            public int FILETYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARDJOURNALOPER.FILETYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILETYPE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.FILETYPEColumn] = value;
                }
            }

            public string NOTES {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.NOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTES\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.NOTESColumn] = value;
                }
            }

            public global::System.DateTime OPERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARDJOURNALOPER.OPERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPERDATE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.OPERDATEColumn] = value;
                }
            }

            public int OPERTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARDJOURNALOPER.OPERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPERTYPE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.OPERTYPEColumn] = value;
                }
            }

            public string PDEPT {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.PDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDEPT\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.PDEPTColumn] = value;
                }
            }

            public string PEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.PEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PEDRPOU\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.PEDRPOUColumn] = value;
                }
            }

            public string RCVCERTSERIAL {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.RCVCERTSERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVCERTSERIAL\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.RCVCERTSERIALColumn] = value;
                }
            }

            public int RCVTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARDJOURNALOPER.RCVTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVTYPE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.RCVTYPEColumn] = value;
                }
            }

            public string USERNAME {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.USERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USERNAME\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.USERNAMEColumn] = value;
                }
            }

            public int KVTNUM {
                get {
                    try {
                        return ((int)(this[this.tableCARDJOURNALOPER.KVTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVTNUM\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.KVTNUMColumn] = value;
                }
            }

            public string REASON {
                get {
                    try {
                        return ((string)(this[this.tableCARDJOURNALOPER.REASONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REASON\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.REASONColumn] = value;
                }
            }

            public global::System.DateTime RECEPTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARDJOURNALOPER.RECEPTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECEPTDATE\' в таблице \'CARDJOURNALOPER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDJOURNALOPER.RECEPTDATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableCARDJOURNALOPER.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCARDJOURNALOPER.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATAFILENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.DATAFILEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATAFILENull() {
                this[this.tableCARDJOURNALOPER.DATAFILEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXCHANGEWAYNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.EXCHANGEWAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXCHANGEWAYNull() {
                this[this.tableCARDJOURNALOPER.EXCHANGEWAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILENAMENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.FILENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILENAMENull() {
                this[this.tableCARDJOURNALOPER.FILENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILETYPENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.FILETYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILETYPENull() {
                this[this.tableCARDJOURNALOPER.FILETYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTESNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.NOTESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTESNull() {
                this[this.tableCARDJOURNALOPER.NOTESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPERDATENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.OPERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPERDATENull() {
                this[this.tableCARDJOURNALOPER.OPERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPERTYPENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.OPERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPERTYPENull() {
                this[this.tableCARDJOURNALOPER.OPERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDEPTNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.PDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDEPTNull() {
                this[this.tableCARDJOURNALOPER.PDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPEDRPOUNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.PEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPEDRPOUNull() {
                this[this.tableCARDJOURNALOPER.PEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVCERTSERIALNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.RCVCERTSERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVCERTSERIALNull() {
                this[this.tableCARDJOURNALOPER.RCVCERTSERIALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVTYPENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.RCVTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVTYPENull() {
                this[this.tableCARDJOURNALOPER.RCVTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSERNAMENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.USERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSERNAMENull() {
                this[this.tableCARDJOURNALOPER.USERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTNUMNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.KVTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTNUMNull() {
                this[this.tableCARDJOURNALOPER.KVTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREASONNull() {
                return this.IsNull(this.tableCARDJOURNALOPER.REASONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREASONNull() {
                this[this.tableCARDJOURNALOPER.REASONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECEPTDATENull() {
                return this.IsNull(this.tableCARDJOURNALOPER.RECEPTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECEPTDATENull() {
                this[this.tableCARDJOURNALOPER.RECEPTDATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CARDOPJRNRow : global::System.Data.DataRow {

            private CARDOPJRNDataTable tableCARDOPJRN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDOPJRNRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARDOPJRN = ((CARDOPJRNDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CARDRow : global::System.Data.DataRow {

            private CARDDataTable tableCARD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARD = ((CARDDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCARD.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.CODEColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableCARD.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.DOCNAMEColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.MODDATEColumn] = value;
                }
            }

            public string SENDSTT {
                get {
                    try {
                        return ((string)(this[this.tableCARD.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.SENDSTTColumn] = value;
                }
            }

            public string STATUS {
                get {
                    try {
                        return ((string)(this[this.tableCARD.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.STATUSColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.CRTDATEColumn] = value;
                }
            }

            public string SENDSTTNAME {
                get {
                    try {
                        return ((string)(this[this.tableCARD.SENDSTTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTNAME\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.SENDSTTNAMEColumn] = value;
                }
            }

            public global::System.DateTime FIRSTOPERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.FIRSTOPERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRSTOPERDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.FIRSTOPERDATEColumn] = value;
                }
            }

            public global::System.DateTime LASTOPERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.LASTOPERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTOPERDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.LASTOPERDATEColumn] = value;
                }
            }

            public string UREAD {
                get {
                    try {
                        return ((string)(this[this.tableCARD.UREADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UREAD\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.UREADColumn] = value;
                }
            }

            public string CARDNAME_CARDJOURNALOPER1 {
                get {
                    try {
                        return ((string)(this[this.tableCARD.CARDNAME_CARDJOURNALOPER1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDNAME_CARDJOURNALOPER1\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.CARDNAME_CARDJOURNALOPER1Column] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableCARD.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.CHARCODEColumn] = value;
                }
            }

            public long IDQRY {
                get {
                    try {
                        return ((long)(this[this.tableCARD.IDQRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDQRY\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.IDQRYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCARD.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCARD.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableCARD.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableCARD.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableCARD.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableCARD.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableCARD.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableCARD.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableCARD.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableCARD.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTDATENull() {
                return this.IsNull(this.tableCARD.CRTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTDATENull() {
                this[this.tableCARD.CRTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNAMENull() {
                return this.IsNull(this.tableCARD.SENDSTTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNAMENull() {
                this[this.tableCARD.SENDSTTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRSTOPERDATENull() {
                return this.IsNull(this.tableCARD.FIRSTOPERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRSTOPERDATENull() {
                this[this.tableCARD.FIRSTOPERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTOPERDATENull() {
                return this.IsNull(this.tableCARD.LASTOPERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTOPERDATENull() {
                this[this.tableCARD.LASTOPERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUREADNull() {
                return this.IsNull(this.tableCARD.UREADColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUREADNull() {
                this[this.tableCARD.UREADColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDNAME_CARDJOURNALOPER1Null() {
                return this.IsNull(this.tableCARD.CARDNAME_CARDJOURNALOPER1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDNAME_CARDJOURNALOPER1Null() {
                this[this.tableCARD.CARDNAME_CARDJOURNALOPER1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableCARD.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableCARD.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDQRYNull() {
                return this.IsNull(this.tableCARD.IDQRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDQRYNull() {
                this[this.tableCARD.IDQRYColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CARDSENDSTTRow : global::System.Data.DataRow {

            private CARDSENDSTTDataTable tableCARDSENDSTT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDSENDSTTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARDSENDSTT = ((CARDSENDSTTDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCARDSENDSTT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CARDSENDSTT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDSENDSTT.CODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCARDSENDSTT.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CARDSENDSTT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDSENDSTT.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCARDSENDSTT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCARDSENDSTT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCARDSENDSTT.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCARDSENDSTT.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CORRESPONDECEJOURNALRow : global::System.Data.DataRow {

            private CORRESPONDECEJOURNALDataTable tableCORRESPONDECEJOURNAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CORRESPONDECEJOURNALRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCORRESPONDECEJOURNAL = ((CORRESPONDECEJOURNALDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableCORRESPONDECEJOURNAL.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'CORRESPONDECEJOURNAL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCORRESPONDECEJOURNAL.CARDCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCORRESPONDECEJOURNAL.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CORRESPONDECEJOURNAL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCORRESPONDECEJOURNAL.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableCORRESPONDECEJOURNAL.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableCORRESPONDECEJOURNAL.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCORRESPONDECEJOURNAL.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCORRESPONDECEJOURNAL.CODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CARDJOURNALOPERRowChangeEvent : global::System.EventArgs {

            private CARDJOURNALOPERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDJOURNALOPERRowChangeEvent(CARDJOURNALOPERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDJOURNALOPERRow Row {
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
        public class CARDOPJRNRowChangeEvent : global::System.EventArgs {

            private CARDOPJRNRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDOPJRNRowChangeEvent(CARDOPJRNRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDOPJRNRow Row {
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
        public class CARDRowChangeEvent : global::System.EventArgs {

            private CARDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDRowChangeEvent(CARDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDRow Row {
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
        public class CARDSENDSTTRowChangeEvent : global::System.EventArgs {

            private CARDSENDSTTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDSENDSTTRowChangeEvent(CARDSENDSTTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDSENDSTTRow Row {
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
        public class CORRESPONDECEJOURNALRowChangeEvent : global::System.EventArgs {

            private CORRESPONDECEJOURNALRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORRESPONDECEJOURNALRowChangeEvent(CORRESPONDECEJOURNALRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CORRESPONDECEJOURNALRow Row {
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
