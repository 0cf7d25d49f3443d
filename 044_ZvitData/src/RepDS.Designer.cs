namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RepDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RepDS : global::System.Data.DataSet {

        private CARDDataTable tableCARD;

        private CARDFULLDataTable tableCARDFULL;

        private CARDTABLESDataTable tableCARDTABLES;

        private CORPFLDCONSHISTDataTable tableCORPFLDCONSHIST;

        private DOCSIGNDataTable tableDOCSIGN;

        private REPRST2DataTable tableREPRST2;

        private REPRSTDOCCNTDataTable tableREPRSTDOCCNT;

        private UREADCNTDataTable tableUREADCNT;

        private FSSEXPDataTable tableFSSEXP;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public RepDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected RepDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CARDDataTable CARDTable {
            get {
                return this.tableCARD;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CARDFULLDataTable CARDFULL {
            get {
                return this.tableCARDFULL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CARDTABLESDataTable CARDTABLES {
            get {
                return this.tableCARDTABLES;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CORPFLDCONSHISTDataTable CORPFLDCONSHIST {
            get {
                return this.tableCORPFLDCONSHIST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DOCSIGNDataTable DOCSIGN {
            get {
                return this.tableDOCSIGN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REPRST2DataTable REPRST2 {
            get {
                return this.tableREPRST2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REPRSTDOCCNTDataTable REPRSTDOCCNT {
            get {
                return this.tableREPRSTDOCCNT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UREADCNTDataTable UREADCNT {
            get {
                return this.tableUREADCNT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FSSEXPDataTable FSSEXP {
            get {
                return this.tableFSSEXP;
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
            RepDS cln = ((RepDS)(base.Clone()));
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
            if ((ds.Tables["CARD"] != null)) {
                base.Tables.Add(new CARDDataTable(ds.Tables["CARD"]));
            }
            if ((ds.Tables["CARDFULL"] != null)) {
                base.Tables.Add(new CARDFULLDataTable(ds.Tables["CARDFULL"]));
            }
            if ((ds.Tables["CARDTABLES"] != null)) {
                base.Tables.Add(new CARDTABLESDataTable(ds.Tables["CARDTABLES"]));
            }
            if ((ds.Tables["CORPFLDCONSHIST"] != null)) {
                base.Tables.Add(new CORPFLDCONSHISTDataTable(ds.Tables["CORPFLDCONSHIST"]));
            }
            if ((ds.Tables["DOCSIGN"] != null)) {
                base.Tables.Add(new DOCSIGNDataTable(ds.Tables["DOCSIGN"]));
            }
            if ((ds.Tables["REPRST2"] != null)) {
                base.Tables.Add(new REPRST2DataTable(ds.Tables["REPRST2"]));
            }
            if ((ds.Tables["REPRSTDOCCNT"] != null)) {
                base.Tables.Add(new REPRSTDOCCNTDataTable(ds.Tables["REPRSTDOCCNT"]));
            }
            if ((ds.Tables["UREADCNT"] != null)) {
                base.Tables.Add(new UREADCNTDataTable(ds.Tables["UREADCNT"]));
            }
            if ((ds.Tables["FSSEXP"] != null)) {
                base.Tables.Add(new FSSEXPDataTable(ds.Tables["FSSEXP"]));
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
            this.tableCARD = ((CARDDataTable)(base.Tables["CARD"]));
            if ((initTable == true)) {
                if ((this.tableCARD != null)) {
                    this.tableCARD.InitVars();
                }
            }
            this.tableCARDFULL = ((CARDFULLDataTable)(base.Tables["CARDFULL"]));
            if ((initTable == true)) {
                if ((this.tableCARDFULL != null)) {
                    this.tableCARDFULL.InitVars();
                }
            }
            this.tableCARDTABLES = ((CARDTABLESDataTable)(base.Tables["CARDTABLES"]));
            if ((initTable == true)) {
                if ((this.tableCARDTABLES != null)) {
                    this.tableCARDTABLES.InitVars();
                }
            }
            this.tableCORPFLDCONSHIST = ((CORPFLDCONSHISTDataTable)(base.Tables["CORPFLDCONSHIST"]));
            if ((initTable == true)) {
                if ((this.tableCORPFLDCONSHIST != null)) {
                    this.tableCORPFLDCONSHIST.InitVars();
                }
            }
            this.tableDOCSIGN = ((DOCSIGNDataTable)(base.Tables["DOCSIGN"]));
            if ((initTable == true)) {
                if ((this.tableDOCSIGN != null)) {
                    this.tableDOCSIGN.InitVars();
                }
            }
            this.tableREPRST2 = ((REPRST2DataTable)(base.Tables["REPRST2"]));
            if ((initTable == true)) {
                if ((this.tableREPRST2 != null)) {
                    this.tableREPRST2.InitVars();
                }
            }
            this.tableREPRSTDOCCNT = ((REPRSTDOCCNTDataTable)(base.Tables["REPRSTDOCCNT"]));
            if ((initTable == true)) {
                if ((this.tableREPRSTDOCCNT != null)) {
                    this.tableREPRSTDOCCNT.InitVars();
                }
            }
            this.tableUREADCNT = ((UREADCNTDataTable)(base.Tables["UREADCNT"]));
            if ((initTable == true)) {
                if ((this.tableUREADCNT != null)) {
                    this.tableUREADCNT.InitVars();
                }
            }
            this.tableFSSEXP = ((FSSEXPDataTable)(base.Tables["FSSEXP"]));
            if ((initTable == true)) {
                if ((this.tableFSSEXP != null)) {
                    this.tableFSSEXP.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "RepDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/RepDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCARD = new CARDDataTable();
            base.Tables.Add(this.tableCARD);
            this.tableCARDFULL = new CARDFULLDataTable();
            base.Tables.Add(this.tableCARDFULL);
            this.tableCARDTABLES = new CARDTABLESDataTable();
            base.Tables.Add(this.tableCARDTABLES);
            this.tableCORPFLDCONSHIST = new CORPFLDCONSHISTDataTable();
            base.Tables.Add(this.tableCORPFLDCONSHIST);
            this.tableDOCSIGN = new DOCSIGNDataTable();
            base.Tables.Add(this.tableDOCSIGN);
            this.tableREPRST2 = new REPRST2DataTable();
            base.Tables.Add(this.tableREPRST2);
            this.tableREPRSTDOCCNT = new REPRSTDOCCNTDataTable();
            base.Tables.Add(this.tableREPRSTDOCCNT);
            this.tableUREADCNT = new UREADCNTDataTable();
            base.Tables.Add(this.tableUREADCNT);
            this.tableFSSEXP = new FSSEXPDataTable();
            base.Tables.Add(this.tableFSSEXP);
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
            RepDS ds = new RepDS();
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

        public delegate void CARDRowChangeEventHandler(object sender, CARDRowChangeEvent e);

        public delegate void CARDFULLRowChangeEventHandler(object sender, CARDFULLRowChangeEvent e);

        public delegate void CARDTABLESRowChangeEventHandler(object sender, CARDTABLESRowChangeEvent e);

        public delegate void CORPFLDCONSHISTRowChangeEventHandler(object sender, CORPFLDCONSHISTRowChangeEvent e);

        public delegate void DOCSIGNRowChangeEventHandler(object sender, DOCSIGNRowChangeEvent e);

        public delegate void REPRST2RowChangeEventHandler(object sender, REPRST2RowChangeEvent e);

        public delegate void REPRSTDOCCNTRowChangeEventHandler(object sender, REPRSTDOCCNTRowChangeEvent e);

        public delegate void UREADCNTRowChangeEventHandler(object sender, UREADCNTRowChangeEvent e);

        public delegate void FSSEXPRowChangeEventHandler(object sender, FSSEXPRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CARDDataTable : global::System.Data.TypedTableBase<CARDRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnFLAGS;

            private global::System.Data.DataColumn columnFORM;

            private global::System.Data.DataColumn columnFORMNAME;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnIDREPCODE;

            private global::System.Data.DataColumn columnINTRASH;

            private global::System.Data.DataColumn columnINTRASHDATE;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnMOVETYPE;

            private global::System.Data.DataColumn columnPERDATE;

            private global::System.Data.DataColumn columnPERTYPE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnCRTUSER;

            private global::System.Data.DataColumn columnDOCID;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnEXDOCID;

            private global::System.Data.DataColumn columnGRPID;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnDOC_OUTID;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnNOTATION;

            private global::System.Data.DataColumn columnMR_COUNT;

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

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn FLAGSColumn {
                get {
                    return this.columnFLAGS;
                }
            }

            public global::System.Data.DataColumn FORMColumn {
                get {
                    return this.columnFORM;
                }
            }

            public global::System.Data.DataColumn FORMNAMEColumn {
                get {
                    return this.columnFORMNAME;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn IDREPCODEColumn {
                get {
                    return this.columnIDREPCODE;
                }
            }

            public global::System.Data.DataColumn INTRASHColumn {
                get {
                    return this.columnINTRASH;
                }
            }

            public global::System.Data.DataColumn INTRASHDATEColumn {
                get {
                    return this.columnINTRASHDATE;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn MOVETYPEColumn {
                get {
                    return this.columnMOVETYPE;
                }
            }

            public global::System.Data.DataColumn PERDATEColumn {
                get {
                    return this.columnPERDATE;
                }
            }

            public global::System.Data.DataColumn PERTYPEColumn {
                get {
                    return this.columnPERTYPE;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn CRTUSERColumn {
                get {
                    return this.columnCRTUSER;
                }
            }

            public global::System.Data.DataColumn DOCIDColumn {
                get {
                    return this.columnDOCID;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn EXDOCIDColumn {
                get {
                    return this.columnEXDOCID;
                }
            }

            public global::System.Data.DataColumn GRPIDColumn {
                get {
                    return this.columnGRPID;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn DOC_OUTIDColumn {
                get {
                    return this.columnDOC_OUTID;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn MODUSERColumn {
                get {
                    return this.columnMODUSER;
                }
            }

            public global::System.Data.DataColumn NOTATIONColumn {
                get {
                    return this.columnNOTATION;
                }
            }

            public global::System.Data.DataColumn MR_COUNTColumn {
                get {
                    return this.columnMR_COUNT;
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
            public CARDRow AddCARDRow(string CHARCODE, long CODE, global::System.DateTime CRTDATE, int FLAGS, int FORM, string FORMNAME, long IDORG, int IDREPCODE, short INTRASH, global::System.DateTime INTRASHDATE, int STATUS, int MOVETYPE, global::System.DateTime PERDATE, int PERTYPE, long SENDSTT, int CRTUSER, string DOCID, string DOCNUM, string EXDOCID, string GRPID, long IDPARENT, string DOC_OUTID, global::System.DateTime MODDATE, int MODUSER, string NOTATION, long MR_COUNT) {
                CARDRow rowCARDRow = ((CARDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CODE,
                        CRTDATE,
                        FLAGS,
                        FORM,
                        FORMNAME,
                        IDORG,
                        IDREPCODE,
                        INTRASH,
                        INTRASHDATE,
                        STATUS,
                        MOVETYPE,
                        PERDATE,
                        PERTYPE,
                        SENDSTT,
                        CRTUSER,
                        DOCID,
                        DOCNUM,
                        EXDOCID,
                        GRPID,
                        IDPARENT,
                        DOC_OUTID,
                        MODDATE,
                        MODUSER,
                        NOTATION,
                        MR_COUNT};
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
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnFLAGS = base.Columns["FLAGS"];
                this.columnFORM = base.Columns["FORM"];
                this.columnFORMNAME = base.Columns["FORMNAME"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnIDREPCODE = base.Columns["IDREPCODE"];
                this.columnINTRASH = base.Columns["INTRASH"];
                this.columnINTRASHDATE = base.Columns["INTRASHDATE"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnMOVETYPE = base.Columns["MOVETYPE"];
                this.columnPERDATE = base.Columns["PERDATE"];
                this.columnPERTYPE = base.Columns["PERTYPE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnCRTUSER = base.Columns["CRTUSER"];
                this.columnDOCID = base.Columns["DOCID"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnEXDOCID = base.Columns["EXDOCID"];
                this.columnGRPID = base.Columns["GRPID"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnDOC_OUTID = base.Columns["DOC_OUTID"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnNOTATION = base.Columns["NOTATION"];
                this.columnMR_COUNT = base.Columns["MR_COUNT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnFLAGS = new global::System.Data.DataColumn("FLAGS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLAGS);
                this.columnFORM = new global::System.Data.DataColumn("FORM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORM);
                this.columnFORMNAME = new global::System.Data.DataColumn("FORMNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMNAME);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnIDREPCODE = new global::System.Data.DataColumn("IDREPCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDREPCODE);
                this.columnINTRASH = new global::System.Data.DataColumn("INTRASH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTRASH);
                this.columnINTRASHDATE = new global::System.Data.DataColumn("INTRASHDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTRASHDATE);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnMOVETYPE = new global::System.Data.DataColumn("MOVETYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOVETYPE);
                this.columnPERDATE = new global::System.Data.DataColumn("PERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERDATE);
                this.columnPERTYPE = new global::System.Data.DataColumn("PERTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnCRTUSER = new global::System.Data.DataColumn("CRTUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTUSER);
                this.columnDOCID = new global::System.Data.DataColumn("DOCID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCID);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnEXDOCID = new global::System.Data.DataColumn("EXDOCID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXDOCID);
                this.columnGRPID = new global::System.Data.DataColumn("GRPID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPID);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnDOC_OUTID = new global::System.Data.DataColumn("DOC_OUTID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOC_OUTID);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnNOTATION = new global::System.Data.DataColumn("NOTATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTATION);
                this.columnMR_COUNT = new global::System.Data.DataColumn("MR_COUNT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMR_COUNT);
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
                RepDS ds = new RepDS();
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
        public partial class CARDFULLDataTable : global::System.Data.TypedTableBase<CARDFULLRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnCRTUSER;

            private global::System.Data.DataColumn columnDOCID;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnFLAGS;

            private global::System.Data.DataColumn columnFORM;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnPACKPRNT;

            private global::System.Data.DataColumn columnPERDATE;

            private global::System.Data.DataColumn columnPERTYPE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnSTATUS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDFULLDataTable() {
                this.TableName = "CARDFULL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDFULLDataTable(global::System.Data.DataTable table) {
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
            protected CARDFULLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn CRTUSERColumn {
                get {
                    return this.columnCRTUSER;
                }
            }

            public global::System.Data.DataColumn DOCIDColumn {
                get {
                    return this.columnDOCID;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn FLAGSColumn {
                get {
                    return this.columnFLAGS;
                }
            }

            public global::System.Data.DataColumn FORMColumn {
                get {
                    return this.columnFORM;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn MODUSERColumn {
                get {
                    return this.columnMODUSER;
                }
            }

            public global::System.Data.DataColumn PACKPRNTColumn {
                get {
                    return this.columnPACKPRNT;
                }
            }

            public global::System.Data.DataColumn PERDATEColumn {
                get {
                    return this.columnPERDATE;
                }
            }

            public global::System.Data.DataColumn PERTYPEColumn {
                get {
                    return this.columnPERTYPE;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDFULLRow this[int index] {
                get {
                    return ((CARDFULLRow)(this.Rows[index]));
                }
            }

            public event CARDFULLRowChangeEventHandler CARDFULLRowChanging;

            public event CARDFULLRowChangeEventHandler CARDFULLRowChanged;

            public event CARDFULLRowChangeEventHandler CARDFULLRowDeleting;

            public event CARDFULLRowChangeEventHandler CARDFULLRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDFULLRow(CARDFULLRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDFULLRow AddCARDFULLRow(long CODE, global::System.DateTime CRTDATE, int CRTUSER, string DOCID, string DOCNAME, byte FLAGS, long FORM, long IDPARENT, int MODUSER, int PACKPRNT, global::System.DateTime PERDATE, int PERTYPE, int SENDSTT, global::System.DateTime MODDATE, int STATUS) {
                CARDFULLRow rowCARDFULLRow = ((CARDFULLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CRTDATE,
                        CRTUSER,
                        DOCID,
                        DOCNAME,
                        FLAGS,
                        FORM,
                        IDPARENT,
                        MODUSER,
                        PACKPRNT,
                        PERDATE,
                        PERTYPE,
                        SENDSTT,
                        MODDATE,
                        STATUS};
                rowCARDFULLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDFULLRow);
                return rowCARDFULLRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDFULLDataTable cln = ((CARDFULLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDFULLDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnCRTUSER = base.Columns["CRTUSER"];
                this.columnDOCID = base.Columns["DOCID"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnFLAGS = base.Columns["FLAGS"];
                this.columnFORM = base.Columns["FORM"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnPACKPRNT = base.Columns["PACKPRNT"];
                this.columnPERDATE = base.Columns["PERDATE"];
                this.columnPERTYPE = base.Columns["PERTYPE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnSTATUS = base.Columns["STATUS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnCRTUSER = new global::System.Data.DataColumn("CRTUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTUSER);
                this.columnDOCID = new global::System.Data.DataColumn("DOCID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCID);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnFLAGS = new global::System.Data.DataColumn("FLAGS", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLAGS);
                this.columnFORM = new global::System.Data.DataColumn("FORM", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORM);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnPACKPRNT = new global::System.Data.DataColumn("PACKPRNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPACKPRNT);
                this.columnPERDATE = new global::System.Data.DataColumn("PERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERDATE);
                this.columnPERTYPE = new global::System.Data.DataColumn("PERTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDFULLRow NewCARDFULLRow() {
                return ((CARDFULLRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDFULLRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDFULLRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDFULLRowChanged != null)) {
                    this.CARDFULLRowChanged(this, new CARDFULLRowChangeEvent(((CARDFULLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDFULLRowChanging != null)) {
                    this.CARDFULLRowChanging(this, new CARDFULLRowChangeEvent(((CARDFULLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDFULLRowDeleted != null)) {
                    this.CARDFULLRowDeleted(this, new CARDFULLRowChangeEvent(((CARDFULLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDFULLRowDeleting != null)) {
                    this.CARDFULLRowDeleting(this, new CARDFULLRowChangeEvent(((CARDFULLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDFULLRow(CARDFULLRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "CARDFULLDataTable";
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
        public partial class CARDTABLESDataTable : global::System.Data.TypedTableBase<CARDTABLESRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDTABLESDataTable() {
                this.TableName = "CARDTABLES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDTABLESDataTable(global::System.Data.DataTable table) {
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
            protected CARDTABLESDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CARDTABLESRow this[int index] {
                get {
                    return ((CARDTABLESRow)(this.Rows[index]));
                }
            }

            public event CARDTABLESRowChangeEventHandler CARDTABLESRowChanging;

            public event CARDTABLESRowChangeEventHandler CARDTABLESRowChanged;

            public event CARDTABLESRowChangeEventHandler CARDTABLESRowDeleting;

            public event CARDTABLESRowChangeEventHandler CARDTABLESRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCARDTABLESRow(CARDTABLESRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDTABLESRow AddCARDTABLESRow() {
                CARDTABLESRow rowCARDTABLESRow = ((CARDTABLESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowCARDTABLESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCARDTABLESRow);
                return rowCARDTABLESRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CARDTABLESDataTable cln = ((CARDTABLESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CARDTABLESDataTable();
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
            public CARDTABLESRow NewCARDTABLESRow() {
                return ((CARDTABLESRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CARDTABLESRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CARDTABLESRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CARDTABLESRowChanged != null)) {
                    this.CARDTABLESRowChanged(this, new CARDTABLESRowChangeEvent(((CARDTABLESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CARDTABLESRowChanging != null)) {
                    this.CARDTABLESRowChanging(this, new CARDTABLESRowChangeEvent(((CARDTABLESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CARDTABLESRowDeleted != null)) {
                    this.CARDTABLESRowDeleted(this, new CARDTABLESRowChangeEvent(((CARDTABLESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CARDTABLESRowDeleting != null)) {
                    this.CARDTABLESRowDeleting(this, new CARDTABLESRowChangeEvent(((CARDTABLESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCARDTABLESRow(CARDTABLESRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "CARDTABLESDataTable";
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
        public partial class CORPFLDCONSHISTDataTable : global::System.Data.TypedTableBase<CORPFLDCONSHISTRow> {

            private global::System.Data.DataColumn columnFLOATVAL;

            private global::System.Data.DataColumn columnLONGVAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORPFLDCONSHISTDataTable() {
                this.TableName = "CORPFLDCONSHIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CORPFLDCONSHISTDataTable(global::System.Data.DataTable table) {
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
            protected CORPFLDCONSHISTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn FLOATVALColumn {
                get {
                    return this.columnFLOATVAL;
                }
            }

            public global::System.Data.DataColumn LONGVALColumn {
                get {
                    return this.columnLONGVAL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CORPFLDCONSHISTRow this[int index] {
                get {
                    return ((CORPFLDCONSHISTRow)(this.Rows[index]));
                }
            }

            public event CORPFLDCONSHISTRowChangeEventHandler CORPFLDCONSHISTRowChanging;

            public event CORPFLDCONSHISTRowChangeEventHandler CORPFLDCONSHISTRowChanged;

            public event CORPFLDCONSHISTRowChangeEventHandler CORPFLDCONSHISTRowDeleting;

            public event CORPFLDCONSHISTRowChangeEventHandler CORPFLDCONSHISTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCORPFLDCONSHISTRow(CORPFLDCONSHISTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORPFLDCONSHISTRow AddCORPFLDCONSHISTRow(double FLOATVAL, long LONGVAL) {
                CORPFLDCONSHISTRow rowCORPFLDCONSHISTRow = ((CORPFLDCONSHISTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        FLOATVAL,
                        LONGVAL};
                rowCORPFLDCONSHISTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCORPFLDCONSHISTRow);
                return rowCORPFLDCONSHISTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CORPFLDCONSHISTDataTable cln = ((CORPFLDCONSHISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CORPFLDCONSHISTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFLOATVAL = base.Columns["FLOATVAL"];
                this.columnLONGVAL = base.Columns["LONGVAL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFLOATVAL = new global::System.Data.DataColumn("FLOATVAL", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLOATVAL);
                this.columnLONGVAL = new global::System.Data.DataColumn("LONGVAL", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLONGVAL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORPFLDCONSHISTRow NewCORPFLDCONSHISTRow() {
                return ((CORPFLDCONSHISTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CORPFLDCONSHISTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CORPFLDCONSHISTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CORPFLDCONSHISTRowChanged != null)) {
                    this.CORPFLDCONSHISTRowChanged(this, new CORPFLDCONSHISTRowChangeEvent(((CORPFLDCONSHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CORPFLDCONSHISTRowChanging != null)) {
                    this.CORPFLDCONSHISTRowChanging(this, new CORPFLDCONSHISTRowChangeEvent(((CORPFLDCONSHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CORPFLDCONSHISTRowDeleted != null)) {
                    this.CORPFLDCONSHISTRowDeleted(this, new CORPFLDCONSHISTRowChangeEvent(((CORPFLDCONSHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CORPFLDCONSHISTRowDeleting != null)) {
                    this.CORPFLDCONSHISTRowDeleting(this, new CORPFLDCONSHISTRowChangeEvent(((CORPFLDCONSHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCORPFLDCONSHISTRow(CORPFLDCONSHISTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "CORPFLDCONSHISTDataTable";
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
        public partial class DOCSIGNDataTable : global::System.Data.TypedTableBase<DOCSIGNRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnFILENAME;

            private global::System.Data.DataColumn columnFILETYPE;

            private global::System.Data.DataColumn columnGOVFILENM;

            private global::System.Data.DataColumn columnSIGNFILE;

            private global::System.Data.DataColumn columnSIGNNUM;

            private global::System.Data.DataColumn columnHREFWASSEND;

            private global::System.Data.DataColumn columnSTATE;

            private global::System.Data.DataColumn columnTSPOCSP;

            private global::System.Data.DataColumn columnSIGNTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCSIGNDataTable() {
                this.TableName = "DOCSIGN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DOCSIGNDataTable(global::System.Data.DataTable table) {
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
            protected DOCSIGNDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn GOVFILENMColumn {
                get {
                    return this.columnGOVFILENM;
                }
            }

            public global::System.Data.DataColumn SIGNFILEColumn {
                get {
                    return this.columnSIGNFILE;
                }
            }

            public global::System.Data.DataColumn SIGNNUMColumn {
                get {
                    return this.columnSIGNNUM;
                }
            }

            public global::System.Data.DataColumn HREFWASSENDColumn {
                get {
                    return this.columnHREFWASSEND;
                }
            }

            public global::System.Data.DataColumn STATEColumn {
                get {
                    return this.columnSTATE;
                }
            }

            public global::System.Data.DataColumn TSPOCSPColumn {
                get {
                    return this.columnTSPOCSP;
                }
            }

            public global::System.Data.DataColumn SIGNTYPEColumn {
                get {
                    return this.columnSIGNTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DOCSIGNRow this[int index] {
                get {
                    return ((DOCSIGNRow)(this.Rows[index]));
                }
            }

            public event DOCSIGNRowChangeEventHandler DOCSIGNRowChanging;

            public event DOCSIGNRowChangeEventHandler DOCSIGNRowChanged;

            public event DOCSIGNRowChangeEventHandler DOCSIGNRowDeleting;

            public event DOCSIGNRowChangeEventHandler DOCSIGNRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddDOCSIGNRow(DOCSIGNRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCSIGNRow AddDOCSIGNRow(long CARDCODE, long CODE, string FILENAME, int FILETYPE, string GOVFILENM, byte[] SIGNFILE, int SIGNNUM, decimal STATE, int TSPOCSP, int SIGNTYPE) {
                DOCSIGNRow rowDOCSIGNRow = ((DOCSIGNRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE,
                        FILENAME,
                        FILETYPE,
                        GOVFILENM,
                        SIGNFILE,
                        SIGNNUM,
                        STATE,
                        TSPOCSP,
                        SIGNTYPE};
                rowDOCSIGNRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDOCSIGNRow);
                return rowDOCSIGNRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                DOCSIGNDataTable cln = ((DOCSIGNDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DOCSIGNDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnFILENAME = base.Columns["FILENAME"];
                this.columnFILETYPE = base.Columns["FILETYPE"];
                this.columnGOVFILENM = base.Columns["GOVFILENM"];
                this.columnSIGNFILE = base.Columns["SIGNFILE"];
                this.columnSIGNNUM = base.Columns["SIGNNUM"];
                this.columnHREFWASSEND = base.Columns["HREFWASSEND"];
                this.columnSTATE = base.Columns["STATE"];
                this.columnTSPOCSP = base.Columns["TSPOCSP"];
                this.columnSIGNTYPE = base.Columns["SIGNTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnFILENAME = new global::System.Data.DataColumn("FILENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILENAME);
                this.columnFILETYPE = new global::System.Data.DataColumn("FILETYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILETYPE);
                this.columnGOVFILENM = new global::System.Data.DataColumn("GOVFILENM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGOVFILENM);
                this.columnSIGNFILE = new global::System.Data.DataColumn("SIGNFILE", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNFILE);
                this.columnSIGNNUM = new global::System.Data.DataColumn("SIGNNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNNUM);
                this.columnSTATE = new global::System.Data.DataColumn("STATE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATE);
                this.columnTSPOCSP = new global::System.Data.DataColumn("TSPOCSP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTSPOCSP);
                this.columnSIGNTYPE = new global::System.Data.DataColumn("SIGNTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNTYPE);
                this.columnHREFWASSEND = new global::System.Data.DataColumn("HREFWASSEND", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHREFWASSEND);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCSIGNRow NewDOCSIGNRow() {
                return ((DOCSIGNRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DOCSIGNRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DOCSIGNRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DOCSIGNRowChanged != null)) {
                    this.DOCSIGNRowChanged(this, new DOCSIGNRowChangeEvent(((DOCSIGNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DOCSIGNRowChanging != null)) {
                    this.DOCSIGNRowChanging(this, new DOCSIGNRowChangeEvent(((DOCSIGNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DOCSIGNRowDeleted != null)) {
                    this.DOCSIGNRowDeleted(this, new DOCSIGNRowChangeEvent(((DOCSIGNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DOCSIGNRowDeleting != null)) {
                    this.DOCSIGNRowDeleting(this, new DOCSIGNRowChangeEvent(((DOCSIGNRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveDOCSIGNRow(DOCSIGNRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "DOCSIGNDataTable";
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
        public partial class REPRST2DataTable : global::System.Data.TypedTableBase<REPRST2Row> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCHECKED;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnFORM;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnISARCHIVE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnKVT;

            private global::System.Data.DataColumn columnPERDATE;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnPERTYPE;

            private global::System.Data.DataColumn columnSENDSTTIMG;

            private global::System.Data.DataColumn columnSENDSTTNAME;

            private global::System.Data.DataColumn columnSIGN;

            private global::System.Data.DataColumn columnIDCLASSIF;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRST2DataTable() {
                this.TableName = "REPRST2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPRST2DataTable(global::System.Data.DataTable table) {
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
            protected REPRST2DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CHECKEDColumn {
                get {
                    return this.columnCHECKED;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn FORMColumn {
                get {
                    return this.columnFORM;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn ISARCHIVEColumn {
                get {
                    return this.columnISARCHIVE;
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

            public global::System.Data.DataColumn KVTColumn {
                get {
                    return this.columnKVT;
                }
            }

            public global::System.Data.DataColumn PERDATEColumn {
                get {
                    return this.columnPERDATE;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn PERTYPEColumn {
                get {
                    return this.columnPERTYPE;
                }
            }

            public global::System.Data.DataColumn SENDSTTIMGColumn {
                get {
                    return this.columnSENDSTTIMG;
                }
            }

            public global::System.Data.DataColumn SENDSTTNAMEColumn {
                get {
                    return this.columnSENDSTTNAME;
                }
            }

            public global::System.Data.DataColumn SIGNColumn {
                get {
                    return this.columnSIGN;
                }
            }

            public global::System.Data.DataColumn IDCLASSIFColumn {
                get {
                    return this.columnIDCLASSIF;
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

            public REPRST2Row this[int index] {
                get {
                    return ((REPRST2Row)(this.Rows[index]));
                }
            }

            public event REPRST2RowChangeEventHandler REPRST2RowChanging;

            public event REPRST2RowChangeEventHandler REPRST2RowChanged;

            public event REPRST2RowChangeEventHandler REPRST2RowDeleting;

            public event REPRST2RowChangeEventHandler REPRST2RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREPRST2Row(REPRST2Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRST2Row AddREPRST2Row(string CHARCODE, int CHECKED, long CODE, long FORM, long IDPARENT, int ISARCHIVE, int SENDSTT, int STATUS, int KVT, global::System.DateTime PERDATE, int PERTYPE, int SENDSTTIMG, short SENDSTTNAME, int SIGN, long IDCLASSIF, string NAME) {
                REPRST2Row rowREPRST2Row = ((REPRST2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CHECKED,
                        CODE,
                        FORM,
                        IDPARENT,
                        ISARCHIVE,
                        SENDSTT,
                        STATUS,
                        KVT,
                        PERDATE,
                        PERTYPE,
                        SENDSTTIMG,
                        SENDSTTNAME,
                        SIGN,
                        IDCLASSIF,
                        NAME};
                rowREPRST2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowREPRST2Row);
                return rowREPRST2Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REPRST2DataTable cln = ((REPRST2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REPRST2DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCHECKED = base.Columns["CHECKED"];
                this.columnCODE = base.Columns["CODE"];
                this.columnFORM = base.Columns["FORM"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnISARCHIVE = base.Columns["ISARCHIVE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnKVT = base.Columns["KVT"];
                this.columnPERDATE = base.Columns["PERDATE"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnPERTYPE = base.Columns["PERTYPE"];
                this.columnSENDSTTIMG = base.Columns["SENDSTTIMG"];
                this.columnSENDSTTNAME = base.Columns["SENDSTTNAME"];
                this.columnSIGN = base.Columns["SIGN"];
                this.columnIDCLASSIF = base.Columns["IDCLASSIF"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCHECKED = new global::System.Data.DataColumn("CHECKED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKED);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnFORM = new global::System.Data.DataColumn("FORM", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORM);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnISARCHIVE = new global::System.Data.DataColumn("ISARCHIVE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISARCHIVE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnKVT = new global::System.Data.DataColumn("KVT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVT);
                this.columnPERDATE = new global::System.Data.DataColumn("PERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERDATE);
                this.columnPERTYPE = new global::System.Data.DataColumn("PERTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERTYPE);
                this.columnSENDSTTIMG = new global::System.Data.DataColumn("SENDSTTIMG", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTIMG);
                this.columnSENDSTTNAME = new global::System.Data.DataColumn("SENDSTTNAME", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTNAME);
                this.columnSIGN = new global::System.Data.DataColumn("SIGN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGN);
                this.columnIDCLASSIF = new global::System.Data.DataColumn("IDCLASSIF", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDCLASSIF);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRST2Row NewREPRST2Row() {
                return ((REPRST2Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REPRST2Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REPRST2Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REPRST2RowChanged != null)) {
                    this.REPRST2RowChanged(this, new REPRST2RowChangeEvent(((REPRST2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REPRST2RowChanging != null)) {
                    this.REPRST2RowChanging(this, new REPRST2RowChangeEvent(((REPRST2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REPRST2RowDeleted != null)) {
                    this.REPRST2RowDeleted(this, new REPRST2RowChangeEvent(((REPRST2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REPRST2RowDeleting != null)) {
                    this.REPRST2RowDeleting(this, new REPRST2RowChangeEvent(((REPRST2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREPRST2Row(REPRST2Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "REPRST2DataTable";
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
        public partial class REPRSTDOCCNTDataTable : global::System.Data.TypedTableBase<REPRSTDOCCNTRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRSTDOCCNTDataTable() {
                this.TableName = "REPRSTDOCCNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPRSTDOCCNTDataTable(global::System.Data.DataTable table) {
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
            protected REPRSTDOCCNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public REPRSTDOCCNTRow this[int index] {
                get {
                    return ((REPRSTDOCCNTRow)(this.Rows[index]));
                }
            }

            public event REPRSTDOCCNTRowChangeEventHandler REPRSTDOCCNTRowChanging;

            public event REPRSTDOCCNTRowChangeEventHandler REPRSTDOCCNTRowChanged;

            public event REPRSTDOCCNTRowChangeEventHandler REPRSTDOCCNTRowDeleting;

            public event REPRSTDOCCNTRowChangeEventHandler REPRSTDOCCNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREPRSTDOCCNTRow(REPRSTDOCCNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRSTDOCCNTRow AddREPRSTDOCCNTRow() {
                REPRSTDOCCNTRow rowREPRSTDOCCNTRow = ((REPRSTDOCCNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowREPRSTDOCCNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREPRSTDOCCNTRow);
                return rowREPRSTDOCCNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REPRSTDOCCNTDataTable cln = ((REPRSTDOCCNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REPRSTDOCCNTDataTable();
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
            public REPRSTDOCCNTRow NewREPRSTDOCCNTRow() {
                return ((REPRSTDOCCNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REPRSTDOCCNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REPRSTDOCCNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REPRSTDOCCNTRowChanged != null)) {
                    this.REPRSTDOCCNTRowChanged(this, new REPRSTDOCCNTRowChangeEvent(((REPRSTDOCCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REPRSTDOCCNTRowChanging != null)) {
                    this.REPRSTDOCCNTRowChanging(this, new REPRSTDOCCNTRowChangeEvent(((REPRSTDOCCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REPRSTDOCCNTRowDeleted != null)) {
                    this.REPRSTDOCCNTRowDeleted(this, new REPRSTDOCCNTRowChangeEvent(((REPRSTDOCCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REPRSTDOCCNTRowDeleting != null)) {
                    this.REPRSTDOCCNTRowDeleting(this, new REPRSTDOCCNTRowChangeEvent(((REPRSTDOCCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREPRSTDOCCNTRow(REPRSTDOCCNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "REPRSTDOCCNTDataTable";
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
        public partial class UREADCNTDataTable : global::System.Data.TypedTableBase<UREADCNTRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UREADCNTDataTable() {
                this.TableName = "UREADCNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal UREADCNTDataTable(global::System.Data.DataTable table) {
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
            protected UREADCNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UREADCNTRow this[int index] {
                get {
                    return ((UREADCNTRow)(this.Rows[index]));
                }
            }

            public event UREADCNTRowChangeEventHandler UREADCNTRowChanging;

            public event UREADCNTRowChangeEventHandler UREADCNTRowChanged;

            public event UREADCNTRowChangeEventHandler UREADCNTRowDeleting;

            public event UREADCNTRowChangeEventHandler UREADCNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddUREADCNTRow(UREADCNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UREADCNTRow AddUREADCNTRow() {
                UREADCNTRow rowUREADCNTRow = ((UREADCNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowUREADCNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUREADCNTRow);
                return rowUREADCNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                UREADCNTDataTable cln = ((UREADCNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UREADCNTDataTable();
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
            public UREADCNTRow NewUREADCNTRow() {
                return ((UREADCNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UREADCNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(UREADCNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UREADCNTRowChanged != null)) {
                    this.UREADCNTRowChanged(this, new UREADCNTRowChangeEvent(((UREADCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.UREADCNTRowChanging != null)) {
                    this.UREADCNTRowChanging(this, new UREADCNTRowChangeEvent(((UREADCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.UREADCNTRowDeleted != null)) {
                    this.UREADCNTRowDeleted(this, new UREADCNTRowChangeEvent(((UREADCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UREADCNTRowDeleting != null)) {
                    this.UREADCNTRowDeleting(this, new UREADCNTRowChangeEvent(((UREADCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveUREADCNTRow(UREADCNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "UREADCNTDataTable";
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
        public partial class FSSEXPDataTable : global::System.Data.TypedTableBase<FSSEXPRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnPERIODNAME;

            private global::System.Data.DataColumn columnSELECTED;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnDOCNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSSEXPDataTable() {
                this.TableName = "FSSEXP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSSEXPDataTable(global::System.Data.DataTable table) {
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
            protected FSSEXPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn PERIODNAMEColumn {
                get {
                    return this.columnPERIODNAME;
                }
            }

            public global::System.Data.DataColumn SELECTEDColumn {
                get {
                    return this.columnSELECTED;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FSSEXPRow this[int index] {
                get {
                    return ((FSSEXPRow)(this.Rows[index]));
                }
            }

            public event FSSEXPRowChangeEventHandler FSSEXPRowChanging;

            public event FSSEXPRowChangeEventHandler FSSEXPRowChanged;

            public event FSSEXPRowChangeEventHandler FSSEXPRowDeleting;

            public event FSSEXPRowChangeEventHandler FSSEXPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFSSEXPRow(FSSEXPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSSEXPRow AddFSSEXPRow(string CHARCODE, int CODE, global::System.DateTime MODDATE, string PERIODNAME, bool SELECTED, string STATUS, string DOCNAME) {
                FSSEXPRow rowFSSEXPRow = ((FSSEXPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CODE,
                        MODDATE,
                        PERIODNAME,
                        SELECTED,
                        STATUS,
                        DOCNAME};
                rowFSSEXPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFSSEXPRow);
                return rowFSSEXPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FSSEXPDataTable cln = ((FSSEXPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FSSEXPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnPERIODNAME = base.Columns["PERIODNAME"];
                this.columnSELECTED = base.Columns["SELECTED"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnPERIODNAME = new global::System.Data.DataColumn("PERIODNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERIODNAME);
                this.columnSELECTED = new global::System.Data.DataColumn("SELECTED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSELECTED);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSSEXPRow NewFSSEXPRow() {
                return ((FSSEXPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FSSEXPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FSSEXPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FSSEXPRowChanged != null)) {
                    this.FSSEXPRowChanged(this, new FSSEXPRowChangeEvent(((FSSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FSSEXPRowChanging != null)) {
                    this.FSSEXPRowChanging(this, new FSSEXPRowChangeEvent(((FSSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FSSEXPRowDeleted != null)) {
                    this.FSSEXPRowDeleted(this, new FSSEXPRowChangeEvent(((FSSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FSSEXPRowDeleting != null)) {
                    this.FSSEXPRowDeleting(this, new FSSEXPRowChangeEvent(((FSSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFSSEXPRow(FSSEXPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RepDS ds = new RepDS();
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
                attribute2.FixedValue = "FSSEXPDataTable";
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
        public partial class CARDRow : global::System.Data.DataRow {

            private CARDDataTable tableCARD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARD = ((CARDDataTable)(this.Table));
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

            public int FLAGS {
                get {
                    try {
                        return ((int)(this[this.tableCARD.FLAGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAGS\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.FLAGSColumn] = value;
                }
            }

            public int FORM {
                get {
                    try {
                        return ((int)(this[this.tableCARD.FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORM\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.FORMColumn] = value;
                }
            }

            public string FORMNAME {
                get {
                    try {
                        return ((string)(this[this.tableCARD.FORMNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMNAME\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.FORMNAMEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableCARD.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.IDORGColumn] = value;
                }
            }

            public int IDREPCODE {
                get {
                    try {
                        return ((int)(this[this.tableCARD.IDREPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDREPCODE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.IDREPCODEColumn] = value;
                }
            }

            public short INTRASH {
                get {
                    try {
                        return ((short)(this[this.tableCARD.INTRASHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTRASH\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.INTRASHColumn] = value;
                }
            }

            public global::System.DateTime INTRASHDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.INTRASHDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTRASHDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.INTRASHDATEColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableCARD.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.STATUSColumn] = value;
                }
            }

            public int MOVETYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARD.MOVETYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MOVETYPE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.MOVETYPEColumn] = value;
                }
            }

            public global::System.DateTime PERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARD.PERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERDATE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.PERDATEColumn] = value;
                }
            }

            public int PERTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARD.PERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPE\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.PERTYPEColumn] = value;
                }
            }

            public long SENDSTT {
                get {
                    try {
                        return ((long)(this[this.tableCARD.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.SENDSTTColumn] = value;
                }
            }

            public int CRTUSER {
                get {
                    try {
                        return ((int)(this[this.tableCARD.CRTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTUSER\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.CRTUSERColumn] = value;
                }
            }

            public string DOCID {
                get {
                    try {
                        return ((string)(this[this.tableCARD.DOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCID\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.DOCIDColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableCARD.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.DOCNUMColumn] = value;
                }
            }

            public string EXDOCID {
                get {
                    try {
                        return ((string)(this[this.tableCARD.EXDOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXDOCID\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.EXDOCIDColumn] = value;
                }
            }

            public string GRPID {
                get {
                    try {
                        return ((string)(this[this.tableCARD.GRPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPID\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.GRPIDColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableCARD.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.IDPARENTColumn] = value;
                }
            }

            public string DOC_OUTID {
                get {
                    try {
                        return ((string)(this[this.tableCARD.DOC_OUTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOC_OUTID\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.DOC_OUTIDColumn] = value;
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

            public int MODUSER {
                get {
                    try {
                        return ((int)(this[this.tableCARD.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.MODUSERColumn] = value;
                }
            }

            public string NOTATION {
                get {
                    try {
                        return ((string)(this[this.tableCARD.NOTATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTATION\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.NOTATIONColumn] = value;
                }
            }

            public long MR_COUNT {
                get {
                    try {
                        return ((long)(this[this.tableCARD.MR_COUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MR_COUNT\' в таблице \'CARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARD.MR_COUNTColumn] = value;
                }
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
            public bool IsFLAGSNull() {
                return this.IsNull(this.tableCARD.FLAGSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLAGSNull() {
                this[this.tableCARD.FLAGSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMNull() {
                return this.IsNull(this.tableCARD.FORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMNull() {
                this[this.tableCARD.FORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMNAMENull() {
                return this.IsNull(this.tableCARD.FORMNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMNAMENull() {
                this[this.tableCARD.FORMNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableCARD.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableCARD.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDREPCODENull() {
                return this.IsNull(this.tableCARD.IDREPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDREPCODENull() {
                this[this.tableCARD.IDREPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTRASHNull() {
                return this.IsNull(this.tableCARD.INTRASHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTRASHNull() {
                this[this.tableCARD.INTRASHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTRASHDATENull() {
                return this.IsNull(this.tableCARD.INTRASHDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTRASHDATENull() {
                this[this.tableCARD.INTRASHDATEColumn] = global::System.Convert.DBNull;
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
            public bool IsMOVETYPENull() {
                return this.IsNull(this.tableCARD.MOVETYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMOVETYPENull() {
                this[this.tableCARD.MOVETYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERDATENull() {
                return this.IsNull(this.tableCARD.PERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERDATENull() {
                this[this.tableCARD.PERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPENull() {
                return this.IsNull(this.tableCARD.PERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPENull() {
                this[this.tableCARD.PERTYPEColumn] = global::System.Convert.DBNull;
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
            public bool IsCRTUSERNull() {
                return this.IsNull(this.tableCARD.CRTUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTUSERNull() {
                this[this.tableCARD.CRTUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCIDNull() {
                return this.IsNull(this.tableCARD.DOCIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCIDNull() {
                this[this.tableCARD.DOCIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableCARD.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableCARD.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXDOCIDNull() {
                return this.IsNull(this.tableCARD.EXDOCIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXDOCIDNull() {
                this[this.tableCARD.EXDOCIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPIDNull() {
                return this.IsNull(this.tableCARD.GRPIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPIDNull() {
                this[this.tableCARD.GRPIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableCARD.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableCARD.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOC_OUTIDNull() {
                return this.IsNull(this.tableCARD.DOC_OUTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOC_OUTIDNull() {
                this[this.tableCARD.DOC_OUTIDColumn] = global::System.Convert.DBNull;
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
            public bool IsMODUSERNull() {
                return this.IsNull(this.tableCARD.MODUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNull() {
                this[this.tableCARD.MODUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTATIONNull() {
                return this.IsNull(this.tableCARD.NOTATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTATIONNull() {
                this[this.tableCARD.NOTATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMR_COUNTNull() {
                return this.IsNull(this.tableCARD.MR_COUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMR_COUNTNull() {
                this[this.tableCARD.MR_COUNTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CARDFULLRow : global::System.Data.DataRow {

            private CARDFULLDataTable tableCARDFULL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDFULLRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARDFULL = ((CARDFULLDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCARDFULL.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.CODEColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARDFULL.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.CRTDATEColumn] = value;
                }
            }

            public int CRTUSER {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.CRTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTUSER\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.CRTUSERColumn] = value;
                }
            }

            public string DOCID {
                get {
                    try {
                        return ((string)(this[this.tableCARDFULL.DOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCID\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.DOCIDColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableCARDFULL.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.DOCNAMEColumn] = value;
                }
            }

            public byte FLAGS {
                get {
                    try {
                        return ((byte)(this[this.tableCARDFULL.FLAGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAGS\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.FLAGSColumn] = value;
                }
            }

            public long FORM {
                get {
                    try {
                        return ((long)(this[this.tableCARDFULL.FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORM\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.FORMColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableCARDFULL.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.IDPARENTColumn] = value;
                }
            }

            public int MODUSER {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.MODUSERColumn] = value;
                }
            }

            public int PACKPRNT {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.PACKPRNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PACKPRNT\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.PACKPRNTColumn] = value;
                }
            }

            public global::System.DateTime PERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARDFULL.PERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERDATE\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.PERDATEColumn] = value;
                }
            }

            public int PERTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.PERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPE\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.PERTYPEColumn] = value;
                }
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.SENDSTTColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCARDFULL.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.MODDATEColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableCARDFULL.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'CARDFULL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCARDFULL.STATUSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCARDFULL.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCARDFULL.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTDATENull() {
                return this.IsNull(this.tableCARDFULL.CRTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTDATENull() {
                this[this.tableCARDFULL.CRTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTUSERNull() {
                return this.IsNull(this.tableCARDFULL.CRTUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTUSERNull() {
                this[this.tableCARDFULL.CRTUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCIDNull() {
                return this.IsNull(this.tableCARDFULL.DOCIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCIDNull() {
                this[this.tableCARDFULL.DOCIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableCARDFULL.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableCARDFULL.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAGSNull() {
                return this.IsNull(this.tableCARDFULL.FLAGSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLAGSNull() {
                this[this.tableCARDFULL.FLAGSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMNull() {
                return this.IsNull(this.tableCARDFULL.FORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMNull() {
                this[this.tableCARDFULL.FORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableCARDFULL.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableCARDFULL.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNull() {
                return this.IsNull(this.tableCARDFULL.MODUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNull() {
                this[this.tableCARDFULL.MODUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPACKPRNTNull() {
                return this.IsNull(this.tableCARDFULL.PACKPRNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPACKPRNTNull() {
                this[this.tableCARDFULL.PACKPRNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERDATENull() {
                return this.IsNull(this.tableCARDFULL.PERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERDATENull() {
                this[this.tableCARDFULL.PERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPENull() {
                return this.IsNull(this.tableCARDFULL.PERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPENull() {
                this[this.tableCARDFULL.PERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableCARDFULL.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableCARDFULL.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableCARDFULL.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableCARDFULL.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableCARDFULL.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableCARDFULL.STATUSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CARDTABLESRow : global::System.Data.DataRow {

            private CARDTABLESDataTable tableCARDTABLES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CARDTABLESRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCARDTABLES = ((CARDTABLESDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CORPFLDCONSHISTRow : global::System.Data.DataRow {

            private CORPFLDCONSHISTDataTable tableCORPFLDCONSHIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CORPFLDCONSHISTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCORPFLDCONSHIST = ((CORPFLDCONSHISTDataTable)(this.Table));
            }

            public double FLOATVAL {
                get {
                    try {
                        return ((double)(this[this.tableCORPFLDCONSHIST.FLOATVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLOATVAL\' в таблице \'CORPFLDCONSHIST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCORPFLDCONSHIST.FLOATVALColumn] = value;
                }
            }

            public long LONGVAL {
                get {
                    try {
                        return ((long)(this[this.tableCORPFLDCONSHIST.LONGVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LONGVAL\' в таблице \'CORPFLDCONSHIST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCORPFLDCONSHIST.LONGVALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLOATVALNull() {
                return this.IsNull(this.tableCORPFLDCONSHIST.FLOATVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLOATVALNull() {
                this[this.tableCORPFLDCONSHIST.FLOATVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLONGVALNull() {
                return this.IsNull(this.tableCORPFLDCONSHIST.LONGVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLONGVALNull() {
                this[this.tableCORPFLDCONSHIST.LONGVALColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DOCSIGNRow : global::System.Data.DataRow {

            private DOCSIGNDataTable tableDOCSIGN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DOCSIGNRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDOCSIGN = ((DOCSIGNDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableDOCSIGN.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.CARDCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableDOCSIGN.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.CODEColumn] = value;
                }
            }

            public string FILENAME {
                get {
                    try {
                        return ((string)(this[this.tableDOCSIGN.FILENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILENAME\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.FILENAMEColumn] = value;
                }
            }

            public int FILETYPE {
                get {
                    try {
                        return ((int)(this[this.tableDOCSIGN.FILETYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILETYPE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.FILETYPEColumn] = value;
                }
            }

            public string GOVFILENM {
                get {
                    try {
                        return ((string)(this[this.tableDOCSIGN.GOVFILENMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVFILENM\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.GOVFILENMColumn] = value;
                }
            }

            public byte[] SIGNFILE {
                get {
                    try {
                        return ((byte[])(this[this.tableDOCSIGN.SIGNFILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNFILE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.SIGNFILEColumn] = value;
                }
            }

            public int SIGNNUM {
                get {
                    try {
                        return ((int)(this[this.tableDOCSIGN.SIGNNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNNUM\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.SIGNNUMColumn] = value;
                }
            }

            public decimal STATE {
                get {
                    try {
                        return ((decimal)(this[this.tableDOCSIGN.STATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.STATEColumn] = value;
                }
            }

            public int TSPOCSP {
                get {
                    try {
                        return ((int)(this[this.tableDOCSIGN.TSPOCSPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TSPOCSP\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.TSPOCSPColumn] = value;
                }
            }

            public int SIGNTYPE {
                get {
                    try {
                        return ((int)(this[this.tableDOCSIGN.SIGNTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNTYPE\' в таблице \'DOCSIGN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCSIGN.SIGNTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableDOCSIGN.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableDOCSIGN.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableDOCSIGN.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableDOCSIGN.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILENAMENull() {
                return this.IsNull(this.tableDOCSIGN.FILENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILENAMENull() {
                this[this.tableDOCSIGN.FILENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILETYPENull() {
                return this.IsNull(this.tableDOCSIGN.FILETYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILETYPENull() {
                this[this.tableDOCSIGN.FILETYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVFILENMNull() {
                return this.IsNull(this.tableDOCSIGN.GOVFILENMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVFILENMNull() {
                this[this.tableDOCSIGN.GOVFILENMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNFILENull() {
                return this.IsNull(this.tableDOCSIGN.SIGNFILEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNFILENull() {
                this[this.tableDOCSIGN.SIGNFILEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNNUMNull() {
                return this.IsNull(this.tableDOCSIGN.SIGNNUMColumn);
            }

            public bool IsHREFWASSENDNull() {
                return this.IsNull(this.tableDOCSIGN.HREFWASSENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNNUMNull() {
                this[this.tableDOCSIGN.SIGNNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATENull() {
                return this.IsNull(this.tableDOCSIGN.STATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATENull() {
                this[this.tableDOCSIGN.STATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTSPOCSPNull() {
                return this.IsNull(this.tableDOCSIGN.TSPOCSPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTSPOCSPNull() {
                this[this.tableDOCSIGN.TSPOCSPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNTYPENull() {
                return this.IsNull(this.tableDOCSIGN.SIGNTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNTYPENull() {
                this[this.tableDOCSIGN.SIGNTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class REPRST2Row : global::System.Data.DataRow {

            private REPRST2DataTable tableREPRST2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPRST2Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREPRST2 = ((REPRST2DataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableREPRST2.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.CHARCODEColumn] = value;
                }
            }

            public int CHECKED {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.CHECKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKED\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.CHECKEDColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableREPRST2.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.CODEColumn] = value;
                }
            }

            public long FORM {
                get {
                    try {
                        return ((long)(this[this.tableREPRST2.FORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORM\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.FORMColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableREPRST2.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.IDPARENTColumn] = value;
                }
            }

            public int ISARCHIVE {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.ISARCHIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISARCHIVE\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.ISARCHIVEColumn] = value;
                }
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.SENDSTTColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.STATUSColumn] = value;
                }
            }

            public int KVT {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.KVTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVT\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.KVTColumn] = value;
                }
            }

            public global::System.DateTime PERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableREPRST2.PERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERDATE\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.PERDATEColumn] = value;
                }
            }

            public int PERTYPE {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.PERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERTYPE\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.PERTYPEColumn] = value;
                }
            }

            public int SENDSTTIMG {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.SENDSTTIMGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTIMG\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.SENDSTTIMGColumn] = value;
                }
            }

            public short SENDSTTNAME {
                get {
                    try {
                        return ((short)(this[this.tableREPRST2.SENDSTTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTNAME\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.SENDSTTNAMEColumn] = value;
                }
            }

            public int SIGN {
                get {
                    try {
                        return ((int)(this[this.tableREPRST2.SIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGN\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.SIGNColumn] = value;
                }
            }

            public long IDCLASSIF {
                get {
                    try {
                        return ((long)(this[this.tableREPRST2.IDCLASSIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDCLASSIF\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.IDCLASSIFColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableREPRST2.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'REPRST2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPRST2.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableREPRST2.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableREPRST2.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKEDNull() {
                return this.IsNull(this.tableREPRST2.CHECKEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKEDNull() {
                this[this.tableREPRST2.CHECKEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableREPRST2.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableREPRST2.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMNull() {
                return this.IsNull(this.tableREPRST2.FORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMNull() {
                this[this.tableREPRST2.FORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableREPRST2.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableREPRST2.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISARCHIVENull() {
                return this.IsNull(this.tableREPRST2.ISARCHIVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISARCHIVENull() {
                this[this.tableREPRST2.ISARCHIVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableREPRST2.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableREPRST2.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableREPRST2.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableREPRST2.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTNull() {
                return this.IsNull(this.tableREPRST2.KVTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTNull() {
                this[this.tableREPRST2.KVTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERDATENull() {
                return this.IsNull(this.tableREPRST2.PERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERDATENull() {
                this[this.tableREPRST2.PERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERTYPENull() {
                return this.IsNull(this.tableREPRST2.PERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERTYPENull() {
                this[this.tableREPRST2.PERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTIMGNull() {
                return this.IsNull(this.tableREPRST2.SENDSTTIMGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTIMGNull() {
                this[this.tableREPRST2.SENDSTTIMGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNAMENull() {
                return this.IsNull(this.tableREPRST2.SENDSTTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNAMENull() {
                this[this.tableREPRST2.SENDSTTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNNull() {
                return this.IsNull(this.tableREPRST2.SIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNNull() {
                this[this.tableREPRST2.SIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDCLASSIFNull() {
                return this.IsNull(this.tableREPRST2.IDCLASSIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDCLASSIFNull() {
                this[this.tableREPRST2.IDCLASSIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableREPRST2.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableREPRST2.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class REPRSTDOCCNTRow : global::System.Data.DataRow {

            private REPRSTDOCCNTDataTable tableREPRSTDOCCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPRSTDOCCNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREPRSTDOCCNT = ((REPRSTDOCCNTDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UREADCNTRow : global::System.Data.DataRow {

            private UREADCNTDataTable tableUREADCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal UREADCNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableUREADCNT = ((UREADCNTDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FSSEXPRow : global::System.Data.DataRow {

            private FSSEXPDataTable tableFSSEXP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FSSEXPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFSSEXP = ((FSSEXPDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableFSSEXP.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.CHARCODEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableFSSEXP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.CODEColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFSSEXP.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.MODDATEColumn] = value;
                }
            }

            public string PERIODNAME {
                get {
                    try {
                        return ((string)(this[this.tableFSSEXP.PERIODNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERIODNAME\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.PERIODNAMEColumn] = value;
                }
            }

            public bool SELECTED {
                get {
                    try {
                        return ((bool)(this[this.tableFSSEXP.SELECTEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SELECTED\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.SELECTEDColumn] = value;
                }
            }

            public string STATUS {
                get {
                    try {
                        return ((string)(this[this.tableFSSEXP.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.STATUSColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableFSSEXP.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'FSSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFSSEXP.DOCNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableFSSEXP.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableFSSEXP.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFSSEXP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFSSEXP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableFSSEXP.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableFSSEXP.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERIODNAMENull() {
                return this.IsNull(this.tableFSSEXP.PERIODNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERIODNAMENull() {
                this[this.tableFSSEXP.PERIODNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSELECTEDNull() {
                return this.IsNull(this.tableFSSEXP.SELECTEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSELECTEDNull() {
                this[this.tableFSSEXP.SELECTEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableFSSEXP.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableFSSEXP.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableFSSEXP.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableFSSEXP.DOCNAMEColumn] = global::System.Convert.DBNull;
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
        public class CARDFULLRowChangeEvent : global::System.EventArgs {

            private CARDFULLRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDFULLRowChangeEvent(CARDFULLRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDFULLRow Row {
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
        public class CARDTABLESRowChangeEvent : global::System.EventArgs {

            private CARDTABLESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CARDTABLESRowChangeEvent(CARDTABLESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CARDTABLESRow Row {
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
        public class CORPFLDCONSHISTRowChangeEvent : global::System.EventArgs {

            private CORPFLDCONSHISTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CORPFLDCONSHISTRowChangeEvent(CORPFLDCONSHISTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CORPFLDCONSHISTRow Row {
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
        public class DOCSIGNRowChangeEvent : global::System.EventArgs {

            private DOCSIGNRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCSIGNRowChangeEvent(DOCSIGNRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DOCSIGNRow Row {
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
        public class REPRST2RowChangeEvent : global::System.EventArgs {

            private REPRST2Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRST2RowChangeEvent(REPRST2Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public REPRST2Row Row {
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
        public class REPRSTDOCCNTRowChangeEvent : global::System.EventArgs {

            private REPRSTDOCCNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPRSTDOCCNTRowChangeEvent(REPRSTDOCCNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public REPRSTDOCCNTRow Row {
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
        public class UREADCNTRowChangeEvent : global::System.EventArgs {

            private UREADCNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public UREADCNTRowChangeEvent(UREADCNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UREADCNTRow Row {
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
        public class FSSEXPRowChangeEvent : global::System.EventArgs {

            private FSSEXPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FSSEXPRowChangeEvent(FSSEXPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FSSEXPRow Row {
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
